/*
 * Two one-way WPF value converters map a bound side code to display values. InOutConvert turns 0
 * into "买盘" and 1 into "卖盘", and InOutColorConvert turns them into the up and down colors from
 * ConvertConst. Null, unparseable or other values give "--" or the normal color.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace LANBENOR.Modules.Stock
{
    public class InOutConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int result = 0;
            // The value goes through ToString before parsing, so a boxed int 1 and the string "1"
            // both end up as 1 and map to "卖盘".
            if (value == null || !int.TryParse(value.ToString(), out result))
            {
                return "--";
            }
            if (result == 0)
            {
                return "买盘";
            }
            else if (result == 1)
            {
                return "卖盘";
            }
            return "--";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The converter only works one way, so ConvertBack returns null and does not rebuild a
            // code from the label.
            return null;
        }
    }

    public class InOutColorConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int result = 0;
            // The same parsing as InOutConvert, so the color always agrees with the label: 0 gives
            // upColor, 1 gives downColor, and anything else gives normalColor.
            if (value == null || !int.TryParse(value.ToString(), out result))
            {
                return LANBENOR.ControlsLibrary.ConvertConst.normalColor;
            }
            if (result == 0)
            {
                return LANBENOR.ControlsLibrary.ConvertConst.upColor;
            }
            else if (result == 1)
            {
                return LANBENOR.ControlsLibrary.ConvertConst.downColor;
            }
            return LANBENOR.ControlsLibrary.ConvertConst.normalColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }

}
