/*
 * Extends the WPF RadioButton with a caption string and four image path strings held as dependency
 * properties, so XAML can set, bind and style them. The static constructor registers each
 * property. It also points the default style key at this type, which makes WPF apply a style keyed
 * by ImageRadioButton instead of the plain RadioButton one.
 */
using System.Windows;
using System.Windows.Controls;

namespace MeetRegister.Controls
{
    public class ImageRadioButton : RadioButton
    {
        public static readonly DependencyProperty TextProperty;
        public static readonly DependencyProperty HoverImageProperty;
        public static readonly DependencyProperty ToggledImageProperty;
        public static readonly DependencyProperty DisabledImageProperty;
        public static readonly DependencyProperty DefaultImageProperty;

        /// <summary>
        /// Each wrapper only forwards to GetValue or SetValue. Bindings and styles write the
        /// dependency property directly and bypass these setters, so logic added here would not run
        /// for them.
        /// </summary>
        public string DefaultImage
        {
            get => (string)GetValue(DefaultImageProperty);
            set => SetValue(DefaultImageProperty, value);
        }

        public string HoverImage
        {
            get => (string)GetValue(HoverImageProperty);
            set => SetValue(HoverImageProperty, value);
        }

        public string DisabledImage
        {
            get => (string)GetValue(DisabledImageProperty);
            set => SetValue(DisabledImageProperty, value);
        }

        public string ToggledImage
        {
            get => (string)GetValue(ToggledImageProperty);
            set => SetValue(ToggledImageProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        static ImageRadioButton()
        {
            // The registered name strings must match the wrapper property names for XAML to
            // resolve them. Text defaults to the string ImageRadioButton, and the four image paths
            // default to null.
            TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ImageRadioButton), new PropertyMetadata("ImageRadioButton"));
            HoverImageProperty = DependencyProperty.Register("HoverImage", typeof(string), typeof(ImageRadioButton), new PropertyMetadata(null));
            ToggledImageProperty = DependencyProperty.Register("ToggledImage", typeof(string), typeof(ImageRadioButton), new PropertyMetadata(null));
            DisabledImageProperty = DependencyProperty.Register("DisabledImage", typeof(string), typeof(ImageRadioButton), new PropertyMetadata(null));
            DefaultImageProperty = DependencyProperty.Register("DefaultImage", typeof(string), typeof(ImageRadioButton), new PropertyMetadata(null));

            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageRadioButton), new FrameworkPropertyMetadata(typeof(ImageRadioButton)));
        }
    }
}
