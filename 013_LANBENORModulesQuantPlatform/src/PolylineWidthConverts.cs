/*
 * Picks a polyline's stroke width from a bound numeric value and a marker parameter for use in
 * one-way XAML bindings. The width is 0 when the parameter is "DOT" and the value is 100, or when
 * it is "LNE" and the value is 0. Every other case, including a null or non-numeric value, gives
 * 4.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LANBENOR.Modules.QuantPlatform
{
    public class PolylineWidthConverts : IValueConverter
    {
        public PolylineWidthConverts()
        {
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double val;
            if (value == null || !double.TryParse(value.ToString(), out val) || parameter == null) return 4.0;
            // The parameter is compared as a string, so a non-string parameter never matches and
            // falls through to 4.0.
            if ("DOT".Equals(parameter) && 100 == val)
            {
                return 0.0;
            }
            else if ("LNE".Equals(parameter) && 0 == val)
            {
                return 0.0;
            }
            return 4.0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws, so the converter works only with one-way bindings.
            throw new NotSupportedException();
        }
    }
}
