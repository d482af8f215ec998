using System;
using System.Windows;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Puts the module's resource dictionary (Themes/StareResources.xaml) into the application's resources
    /// once, where ResourceHelper.GetResource looks up the brushes the panels read in code.
    /// </summary>
    public static class StareResources
    {
        private static bool _merged;

        public static void Merge()
        {
            if (_merged || Application.Current == null)
            {
                return;
            }
            Application.Current.Resources.MergedDictionaries.Add((ResourceDictionary)Application.LoadComponent(
                new Uri("/LANBENOR.Modules.Stare;component/Themes/StareResources.xaml", UriKind.Relative)));
            _merged = true;
        }
    }
}
