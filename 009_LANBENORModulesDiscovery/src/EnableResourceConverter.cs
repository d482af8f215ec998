/*
 * One-way converter that maps a boolean subscribed flag to one of two resource keys for the
 * subscribed or unsubscribed icon.
 */
using System;
using System.Windows.Data;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 选中Icon和字体颜色的转换方法
    /// </summary>
    public class EnableResourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed true picks the subscribed key, and false or any other value picks the
            // other. A null value throws because Equals is called on it.
            return value.Equals(true) ? "a/dis_LimitStrategy_Subscribed" : "a/dis_LimitStrategy_Unsubscribe";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
