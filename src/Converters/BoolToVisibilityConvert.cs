/*
 * Maps a bool binding value to Visibility, true to Visible and false to Collapsed, and a string
 * parameter of "true" inverts that mapping.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace MeetRegister.Converters
{
    internal class BoolToVisibilityConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or unset input leaves the element visible instead of failing the cast below.
            if(value==null || value==DependencyProperty.UnsetValue) return Visibility.Visible;
            bool boolValue = (bool)value;

            if(parameter!=null)
            {
                // The parameter must parse as a bool string; any other text makes bool.Parse
                // throw.
                bool invert = bool.Parse((string)parameter);
                if (invert) boolValue = !boolValue;
            }
            return boolValue ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
