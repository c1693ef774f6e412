/*
 * Declares a WPF button that carries four extra images and four extra brushes, each registered as
 * a dependency property with a null default. The class has no logic of its own. The static
 * constructor registers the properties and points the default style key at APicButton, so a style
 * keyed on this type can read these values through bindings. The CLR properties only wrap GetValue
 * and SetValue on the registered fields.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace MeetRegister.Controls
{
    /// <summary>
    /// Any image or brush left unset stays null, so whatever reads these properties must handle
    /// null.
    /// </summary>
    public class APicButton : Button
    {
        /// <summary>
        /// Every field is assigned in the static constructor, which the runtime runs before any
        /// instance is created, so the wrappers below never read an unassigned field.
        /// </summary>
        public static readonly DependencyProperty DefaultTextColorProperty;
        public static readonly DependencyProperty HoverTextColorProperty;
        public static readonly DependencyProperty DisabledImageProperty;
        public static readonly DependencyProperty BackgroundPressedProperty;
        public static readonly DependencyProperty BackgroundHoverProperty;
        public static readonly DependencyProperty FocusedImageProperty;
        public static readonly DependencyProperty PressedImageProperty;
        public static readonly DependencyProperty DefaultImageProperty;
        /// <summary>
        /// XAML and bindings call SetValue directly and do not go through this wrapper, so logic
        /// added to a getter or setter here would be skipped; change callbacks belong in the
        /// registration metadata.
        /// </summary>
        public ImageSource DefaultImage
        {
            get
            {
                return (ImageSource)GetValue(DefaultImageProperty);
            }

            set
            {
                SetValue(DefaultImageProperty, value);
            }
        }
        public ImageSource PressedImage
        {
            get
            {
                return (ImageSource)GetValue(PressedImageProperty);
            }

            set
            {
                SetValue(PressedImageProperty, value);
            }
        }
        public ImageSource FocusedImage
        {
            get
            {
                return (ImageSource)GetValue(FocusedImageProperty);
            }

            set
            {
                SetValue(FocusedImageProperty, value);
            }
        }

        public ImageSource DisabledImage
        {
            get
            {
                return (ImageSource)GetValue(DisabledImageProperty);
            }

            set
            {
                SetValue(DisabledImageProperty, value);
            }
        }
        public Brush BackgroundHover
        {
            get
            {
                return (Brush)GetValue(BackgroundHoverProperty);
            }

            set
            {
                SetValue(BackgroundHoverProperty, value);
            }
        }
        public Brush BackgroundPressed
        {
            get
            {
                return (Brush)GetValue(BackgroundPressedProperty);
            }

            set
            {
                SetValue(BackgroundPressedProperty, value);
            }
        }
        public Brush HoverTextColor
        {
            get
            {
                return (Brush)GetValue(HoverTextColorProperty);
            }

            set
            {
                SetValue(HoverTextColorProperty, value);
            }
        }
        public Brush DefaultTextColor
        {
            get
            {
                return (Brush)GetValue(DefaultTextColorProperty);
            }

            set
            {
                SetValue(DefaultTextColorProperty, value);
            }
        }

        static APicButton()
        {
            // Each name string must match its wrapper property name exactly, or XAML and bindings
            // that use that name will not reach the property. Registering the same name twice for
            // this owner type throws.
            DefaultTextColorProperty = DependencyProperty.Register("DefaultTextColor", typeof(Brush), typeof(APicButton), new PropertyMetadata(null));
            HoverTextColorProperty = DependencyProperty.Register("HoverTextColor", typeof(Brush), typeof(APicButton), new PropertyMetadata(null));
            DisabledImageProperty = DependencyProperty.Register("DisabledImage", typeof(ImageSource), typeof(APicButton), new PropertyMetadata(null));
            BackgroundPressedProperty = DependencyProperty.Register("BackgroundPressed", typeof(Brush), typeof(APicButton), new PropertyMetadata(null));
            BackgroundHoverProperty = DependencyProperty.Register("BackgroundHover", typeof(Brush), typeof(APicButton), new PropertyMetadata(null));
            FocusedImageProperty = DependencyProperty.Register("FocusedImage", typeof(ImageSource), typeof(APicButton), new PropertyMetadata(null));
            PressedImageProperty = DependencyProperty.Register("PressedImage", typeof(ImageSource), typeof(APicButton), new PropertyMetadata(null));
            DefaultImageProperty = DependencyProperty.Register("DefaultImage", typeof(ImageSource), typeof(APicButton), new PropertyMetadata(null));
            // Without this override the control resolves the plain Button style, and a style or
            // template keyed on APicButton would not be applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(APicButton), new FrameworkPropertyMetadata(typeof(APicButton)));
        }
    }
}
