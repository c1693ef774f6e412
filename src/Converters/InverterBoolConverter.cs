/*
 * Negates a bool for one-way bindings; the target type must be bool, and converting back throws
 * NotSupportedException.
 */
using System;
using System.Windows.Data;

namespace MeetRegister.Converters
{
    internal class InverterBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType != typeof(bool)) throw new InvalidOperationException("The target must be a boolean");
            // A null or non-bool value makes this unboxing cast throw.
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
