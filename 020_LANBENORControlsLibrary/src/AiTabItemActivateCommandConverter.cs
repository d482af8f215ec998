/*
 * Turns a bound AiTabItem into its ActivateCommand for a one-way binding; converting back is not
 * supported.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace LANBENOR.ControlsLibrary
{
    public class AiTabItemActivateCommandConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            AiTabItem tabItem = value as AiTabItem;
            if (tabItem == null)
            {
                // Any other value, including null, leaves the target property as it is instead of
                // clearing it.
                return Binding.DoNothing;
            }
            return tabItem.ActivateCommand;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
