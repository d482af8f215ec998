/*
 * One-way WPF binding converter that turns a numeric value into the up, down or flat colour
 * defined in ConvertConst.
 */
using LANBENOR.ControlsLibrary;
using System;
using System.Globalization;
using System.Windows.Data;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 数值的涨跌色：正为上涨色，负为下跌色，零或非数值为平色
    /// </summary>
    public class UpDownColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // null and any value that is not IConvertible are treated as 0 and get normalColor;
            // numbers are read with the invariant culture, so -0.5 gives downColor and 1.2 gives
            // upColor.
            double number = value is IConvertible ? System.Convert.ToDouble(value, CultureInfo.InvariantCulture) : 0;
            return number > 0 ? ConvertConst.upColor : number < 0 ? ConvertConst.downColor : ConvertConst.normalColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: a colour cannot be turned back into a number.
            throw new NotSupportedException();
        }
    }
}
