/*
 * A WPF converter that negates a bool in both directions; any non-bool value, including null,
 * gives false.
 */
using System;
using System.Windows.Data;

namespace LANBENOR.RDP
{
    public class ReverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                return !(bool)value;
            }
            // So an unset or null source shows as false rather than as the negation of false.
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                return !(bool)value;
            }
            return false;
        }
    }
}
