/*
 * Declares a WPF button with seven dependency properties: a caption, a corner radius, an image
 * placement, a button type, and images for the normal, hover and disabled states. The static
 * constructor registers them and points the default style key at this type. The class only stores
 * these values; a style keyed on GlamurSimpleButton is what reads them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MeetRegister.Controls
{
    public class GlamurSimpleButton : Button
    {
        public static readonly DependencyProperty CaptionProperty;
        public static readonly DependencyProperty RadiusProperty;
        public static readonly DependencyProperty ImagePlacementProperty;
        public static readonly DependencyProperty ButtonTypeProperty;
        public static readonly DependencyProperty ImageProperty;
        public static readonly DependencyProperty ImageHoverProperty;
        public static readonly DependencyProperty ImageDisabledProperty;
        /// <summary>
        /// The ButtonType, Radius and ImagePlacement getters unbox value types. This works because
        /// each one is registered with a typed default, so GetValue returns a boxed value rather
        /// than null.
        /// </summary>
        public SimpleButtonType ButtonType
        {
            get { return (SimpleButtonType)GetValue(ButtonTypeProperty); }
            set { SetValue(ButtonTypeProperty, value); }
        }
        public CornerRadius Radius
        {
            get { return (CornerRadius)GetValue(RadiusProperty); }
            set { SetValue(RadiusProperty, value); }
        }

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }
        public ImageSource ImageDisabled
        {
            get { return (ImageSource)GetValue(ImageDisabledProperty); }
            set { SetValue(ImageDisabledProperty, value); }
        }

        public ImageSource ImageHover
        {
            get { return (ImageSource)GetValue(ImageHoverProperty); }
            set { SetValue(ImageHoverProperty, value); }
        }
        public Alignment ImagePlacement
        {
            get { return (Alignment)GetValue(ImagePlacementProperty); }
            set { SetValue(ImagePlacementProperty, value); }
        }
        /// <summary>
        /// Caption defaults to null, so anything bound to it receives null until a value is set.
        /// </summary>
        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
        static GlamurSimpleButton()
        {
            CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(GlamurSimpleButton), new PropertyMetadata(null));
            // default(CornerRadius) sets all four radii to zero. ImagePlacement starts at
            // Alignment.Left and ButtonType at SimpleButtonType.Text.
            RadiusProperty = DependencyProperty.Register("Radius", typeof(CornerRadius), typeof(GlamurSimpleButton), new PropertyMetadata(default(CornerRadius)));
            ImagePlacementProperty = DependencyProperty.Register("ImagePlacement", typeof(Alignment), typeof(GlamurSimpleButton), new PropertyMetadata(Alignment.Left));
            ButtonTypeProperty = DependencyProperty.Register("ButtonType", typeof(SimpleButtonType), typeof(GlamurSimpleButton), new PropertyMetadata(SimpleButtonType.Text));
            ImageProperty = DependencyProperty.Register("Image", typeof(ImageSource), typeof(GlamurSimpleButton), new PropertyMetadata(null));
            ImageHoverProperty = DependencyProperty.Register("ImageHover", typeof(ImageSource), typeof(GlamurSimpleButton), new PropertyMetadata(null));
            ImageDisabledProperty = DependencyProperty.Register("ImageDisabled", typeof(ImageSource), typeof(GlamurSimpleButton), new PropertyMetadata(null));
            // Directs the default style lookup to this type instead of Button, so the style for
            // GlamurSimpleButton is the one applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GlamurSimpleButton), new FrameworkPropertyMetadata(typeof(GlamurSimpleButton)));
        }
    }
}
