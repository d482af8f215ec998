/*
 * Formats a number for display. Text that parses as a double becomes a two-decimal string,
 * negatives become "亏损", and null or non-numeric input becomes "--".
 */
using System;
using System.Windows.Data;

namespace LANBENOR.Modules.Stock
{
    public class TTMConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            double val;
            if (value != null && double.TryParse(value.ToString(), out val))
            {
                // For example, 15.678 shows "15.68" and -3 shows "亏损"; zero is not negative and
                // shows "0.00".
                if (val < 0)
                    return "亏损";
                else
                    return Math.Round(val, 2).ToString("F2");
            }
            else
            {
                return "--";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
