/*
 * A WPF converter that shortens a string to its first N characters, where N comes from the
 * converter parameter; a non-string value is returned unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace LANBENOR.RDP
{
    public class StringLengthConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string str = value as string;
            if (str == null) return value;

            int plen = 6;
            // A missing, non-numeric, zero or negative parameter falls back to 6: "abcdefgh" with
            // "3" gives "abc", and with no parameter gives "abcdef".
            if (!int.TryParse(parameter?.ToString(), out plen) || plen <= 0)
            {
                plen = 6;
            }
            // Clamps N to the string's length, so "abc" with 6 gives "abc".
            if (plen > str?.ToString().Length) plen = str.Length;
            return str.Substring(0, plen);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
