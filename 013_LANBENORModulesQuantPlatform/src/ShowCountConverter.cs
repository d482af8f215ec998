/*
 * Turns a bound count into a Visibility: visible only when the value's text parses as a non-zero
 * integer. For example, 3 or "-1" gives Visible, while 0, null or "abc" gives Collapsed.
 */
using System;
using System.Windows;
using System.Globalization;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 显示数量转换视图
    /// </summary>
    public sealed class ShowCountConverter : System.Windows.Data.IValueConverter
    {
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return Visibility.Collapsed;
            }
            int showCount = 0;
            // Parsing ToString() lets any value type or string be accepted, not only int.
            if (int.TryParse(value.ToString(),out showCount))
            {
                if (showCount == 0)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
    }
}
