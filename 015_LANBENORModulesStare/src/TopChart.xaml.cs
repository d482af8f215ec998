/*
 * Shows a strip of market charts bound to the shared MarketStrengthChartVm singleton, which is
 * started once the control loads. SetStyle switches to a narrower alternate layout, and the icon
 * button toggles between collapse and display states, reporting each change through
 * OnIconButtonClick.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stare
{
    public partial class TopChart : UserControl
    {
        /// <summary>
        /// Optional callback. Clicks still toggle the icon when it is unset.
        /// </summary>
        public Action<ECollapseDisplay> OnIconButtonClick;

        public TopChart()
        {
            InitializeComponent();

            this.DataContext = Singleton<MarketStrengthChartVm>.Instance;
            // The charts fill once the view model runs (40200 alone has no Assistant to start it):
            // set up on this dispatcher the first time, then queried now and every minute.
            Loaded += (s, e) => Singleton<MarketStrengthChartVm>.Instance.ActiveUpdate();
        }

        /// <summary>
        /// Hides the strength, compare and icon elements, shows huShenGuTongChart, and sets the
        /// spacer columns to 0, 240, 0 and 20 pixels.
        /// </summary>
        public void SetStyle()
        {
            ffdqMarketStrengthChart.Visibility = Visibility.Collapsed;
            this.upDownCompareChart.Visibility = Visibility.Collapsed;
            ffdqMarketStrengthChart_bank.Width = new GridLength(0, GridUnitType.Pixel);
            ColumnDefinitionforuwabc.Width = new GridLength(240, GridUnitType.Pixel);
            this.huShenGuTongChart.Visibility = Visibility.Visible;
            this.iconButton.Visibility = Visibility.Collapsed;
            ffdqMarketStrengthChart_bank2.Width = new GridLength(0, GridUnitType.Pixel);
            ffdqMarketStrengthChart_bank3.Width = new GridLength(20, GridUnitType.Pixel);
        }

        private void iconButton_Click(object sender, RoutedEventArgs e)
        {
            var button = sender as IconButton;
            if (button == null)
            {
                return;
            }

            // ResourceKey doubles as the toggle state. While the collapse icon is shown, a click
            // switches to the display icon, moves the button to top 15 and reports COLLAPSE.
            // Otherwise the button moves to top 95 and DISPLAY is reported.
            if (button.ResourceKey == "StareHomeModel_SquareIconCollapse")
            {
                button.ResourceKey = "StareHomeModel_SquareIconDisplay";
                Canvas.SetTop(iconButton, 15);
                OnIconButtonClick?.Invoke(ECollapseDisplay.COLLAPSE);
            }
            else
            {
                button.ResourceKey = "StareHomeModel_SquareIconCollapse";
                Canvas.SetTop(iconButton, 95);
                OnIconButtonClick?.Invoke(ECollapseDisplay.DISPLAY);
            }
           
        }
    }
}
