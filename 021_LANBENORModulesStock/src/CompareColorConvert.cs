/*
 * Multi-binding converter that picks a background brush for an order-queue row: the first value is
 * a QueueType, the second is anything whose text parses as a boolean. When the flag parses as
 * true, Buy gets one fixed color and Sell another, each at 20% opacity. Every other case,
 * including a missing value, a wrong value count or an unparsable flag, gives a transparent brush.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;
using LANBENOR.Model;
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.Stock
{
    public class CompareColorConvert : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values != null && values.Length == 2 && values[0] != null && values[1] != null)
            {
                bool success = false;
                var queueType = QueueType.Null;
                if (values[0] is QueueType)
                {
                    queueType = (QueueType)values[0];
                    success = true;
                }

                // TryParse overwrites success, so the brush depends on values[1] reading as a
                // boolean. For example, "True" with QueueType.Sell yields the Sell brush, while
                // "False" or "1" yields Transparent.
                if (bool.TryParse(values[1].ToString(), out success) == false)
                {
                    return Brushes.Transparent;
                }

                if (success)
                {
                    // A QueueType other than Buy or Sell falls through to Transparent. This
                    // includes the QueueType.Null default kept when values[0] is not a QueueType.
                    switch (queueType)
                    {
                        case QueueType.Buy:
                            return new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#FA2933")) { Opacity = 0.2 };
                        case QueueType.Sell:
                            return new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#14D270")) { Opacity = 0.2 };
                        default:
                            break;
                    }
                }
                return Brushes.Transparent;
            }
            return Brushes.Transparent;
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
