/*
 * Builds the header row for the order-book level list in code, with four labels: level, order
 * price, total order volume and detail. Its docking and width rules follow UnitPanel's row layout,
 * so the header columns line up over the rows. The outer columns are fixed at 40 each, and the
 * remaining width is split evenly between price and volume on every resize.
 */
using LANBENOR.ControlsLibrary;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock.UserControls
{
    public class Title : UserControl
    {
        /// <summary>
        /// With LastChildFill set, the last child added (PriceLab) takes whatever space the docked
        /// labels leave.
        /// </summary>
        DockPanel MainPanel = new DockPanel() { LastChildFill = true };
        public Title()
        {
            
                Label IndexLab = new Label()
                {
                    Content = "档位",
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
                    Padding = new Thickness(0, 2, 0, 2),
                    Foreground = ConvertConst.normalColor,
                    FontSize = 12,
                    FontWeight = FontWeights.Regular, 
                };
                Label PriceLab = new Label()
                {
                    Content = "委托价",
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
                    Padding = new Thickness(0, 2, 6, 2),
                    Foreground = ConvertConst.normalColor,
                    FontSize = 12,
                    FontWeight = FontWeights.Regular 
                };
                Label CountLab = new Label()
                {
                    Content = "总委托量",
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
                    Padding = new Thickness(2, 2, 5, 2),
                    Foreground = ConvertConst.normalColor,
                    FontSize = 12,
                    FontWeight = FontWeights.Regular
                };
                Label DetailLab = new Label()
                {
                    Content = "明细",
                    HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
                    Padding = new Thickness(2, 2, 5, 2),
                    Foreground = ConvertConst.normalColor,
                    FontSize = 12,
                    FontWeight = FontWeights.Regular
                };
                // Left to right, the columns read: level, price, volume, detail. Right-docked
                // children stack inward in the order they are added, so DetailLab goes rightmost,
                // CountLab sits left of it, and PriceLab, added last, fills the rest.
                DockPanel.SetDock(IndexLab, Dock.Left);
                DockPanel.SetDock(PriceLab, Dock.Right);
                DockPanel.SetDock(CountLab, Dock.Right);
                DockPanel.SetDock(DetailLab, Dock.Right);
                this.MainPanel.Children.Add(IndexLab);
                this.MainPanel.Children.Add(DetailLab);
                this.MainPanel.Children.Add(CountLab);
                this.MainPanel.Children.Add(PriceLab);
                // Widths are reassigned on every size change rather than once, so the two middle
                // columns follow the control's actual width.
                this.SizeChanged += (object d, SizeChangedEventArgs e) =>
                 {
                     IndexLab.Width = 40;
                     DetailLab.Width = 40;
                     // Below 80 in width the split is held at zero, since assigning a negative
                     // Width throws in WPF.
                     double aaa = System.Math.Max(0, (this.ActualWidth - 80) / 2);
                     // Example: an ActualWidth of 280 gives (280 - 80) / 2 = 100 for both price
                     // and volume.
                     PriceLab.Width = aaa;
                     CountLab.Width = aaa;
                 };

            this.Content = MainPanel;
        }
    }
}
