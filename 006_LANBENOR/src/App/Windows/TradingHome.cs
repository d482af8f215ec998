/*
 * Single trading window holding one button. The button opens a file dialog limited to .exe files
 * and hands the chosen path to TradingHomeViewModel.StartApp. GetTradingHomeWindow creates the
 * window, sets its owner to the main window and shows it on first use, then activates and returns
 * it each time.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.App
{
    /// <summary>
    /// 交易首页：选择券商交易程序并启动，全程序一个窗口
    /// </summary>
    public class TradingHome : Window
    {
        private static TradingHome current;

        private TradingHome()
        {
            Title = "交易";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            var open = new Button { Content = "选择交易程序并启动…", Margin = new Thickness(30), Padding = new Thickness(12, 4, 12, 4) };
            open.Click += (s, e) =>
            {
                var dialog = new OpenFileDialog { Filter = "程序|*.exe" };
                // Only a confirmed choice starts a program; cancelling the dialog changes nothing.
                if (dialog.ShowDialog(this) == true)
                    TradingHomeViewModel.StartApp(dialog.FileName);
            };
            Content = open;
            // Clearing the static reference on close makes the next GetTradingHomeWindow call
            // build a new window.
            Closed += (s, e) => current = null;
        }

        public static TradingHome GetTradingHomeWindow()
        {
            if (current == null)
            {
                current = new TradingHome { Owner = Application.Current?.MainWindow };
                current.Show();
            }
            current.Activate();
            return current;
        }
    }
}
