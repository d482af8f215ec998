/*
 * Turns a number, or text holding one, into the up, down or flat color from ConvertConst;
 * conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 涨跌的颜色：数值或数值文字（如 "+1.25"、"-0.50%"）大于 0 为上涨色，小于 0 为下跌色，其余（0、"--"、空）为平盘色
    /// </summary>
    public class PriceColorConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double number;
            var text = value?.ToString()?.Trim().TrimEnd('%');
            // Parsed with the invariant culture and Float style, so "-0.50%" gives -0.5 and the
            // down color, while "1,234" fails to parse and gets the flat color.
            if (string.IsNullOrEmpty(text) || !double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || number == 0)
                return ConvertConst.normalColor;
            return number > 0 ? ConvertConst.upColor : ConvertConst.downColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
