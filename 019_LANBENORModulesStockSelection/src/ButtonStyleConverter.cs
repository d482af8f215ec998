/*
 * Picks a button style from application resources by a bound boolean: true gives
 * "BtnWithCloseStyle", while false, null or any non-boolean value gives "BtnWithNoCloseStyle". The
 * binding works one way only, because ConvertBack always throws NotSupportedException.
 */
using LANBENOR.Utility;
using System;
using System.Windows.Data;

namespace LANBENOR.Modules.StockSelection
{
    public class ButtonStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                if (!(bool)value)
                    return ResourceHelper.GetResource<System.Windows.Style>("BtnWithNoCloseStyle");
                else
                    return ResourceHelper.GetResource<System.Windows.Style>("BtnWithCloseStyle");
            }
            else
                return ResourceHelper.GetResource<System.Windows.Style>("BtnWithNoCloseStyle");
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
