using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LANBENOR.RDP
{
    /// <summary>
    /// A WPF converter that shows a non-empty string; null, empty, a non-string value or any
    /// parameter at all gives Collapsed.
    /// </summary>
    public class StringToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string str = value as string;
            if (str == null) return Visibility.Collapsed;
            // Any non-null parameter gives Collapsed, even for a non-empty string.
            if (parameter == null)
                return string.IsNullOrEmpty(str) ? Visibility.Collapsed : Visibility.Visible;
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back always returns an empty string, whatever the visibility.
            return string.Empty;
        }
    }
}
