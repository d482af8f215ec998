/*
 * WPF binding converter between colour text and a brush. Any text that BrushConverter accepts
 * becomes a brush, and anything else becomes transparent.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 颜色文本（如 #FFFF4500、Red）转为画刷；空或无法识别时为透明
    /// </summary>
    public class StringToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    // Parses with the invariant culture. Text that is not a colour throws
                    // FormatException, which falls through to the transparent brush.
                    return new BrushConverter().ConvertFromInvariantString(text);
                }
                catch (FormatException)
                {
                }
            }
            return Brushes.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a SolidColorBrush converts back, giving #AARRGGBB text such as #FFFF4500. Any
            // other value gives null.
            return (value as SolidColorBrush)?.Color.ToString();
        }
    }
}
