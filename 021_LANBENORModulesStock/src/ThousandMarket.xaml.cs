/*
 * Temporarily replaces a parent element to show one security in MainPanel. SetParent must be
 * called before SetData or HideHandlerDialog, since both change _parent's visibility. SetData
 * swaps the two visibilities and starts MainPanel with the quote. Escape or the back button
 * reverses the swap and stops MainPanel's timer.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Modules.Stock.UserControls;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// ThousandMarket.xaml 的交互逻辑
    /// </summary>
    public partial class ThousandMarket : UserControl
    {
        System.Windows.UIElement _parent;
        public ThousandMarket()
        {
            this.InitializeComponent();
            this.Visibility = Visibility.Collapsed;
            this.KeyDown += ThousandMarket_KeyDown;
            this.PreviewKeyDown += ThousandMarket_PreviewKeyDown;
        }

        /// <summary>
        /// Handled in the preview phase so that unmodified Up or PageUp pages MainPanel by -1 and
        /// Down or PageDown by 1. Any held modifier skips everything, and otherwise focus returns
        /// to this control even for other keys.
        /// </summary>
        private void ThousandMarket_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers != ModifierKeys.None)
                return;
            if (e.Key == Key.Up || e.Key == Key.PageUp)
            {
                MainPanel.PageUpPageDown(-1);
                e.Handled = true;
            }
            else if (e.Key == Key.Down || e.Key == Key.PageDown)
            {
                MainPanel.PageUpPageDown(1);
                e.Handled = true;
            }
            this.Focus();
        }

        private void ThousandMarket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                HideHandlerDialog();
                e.Handled = true;
            }
        }

        public void SetParent(System.Windows.UIElement parent)
        {
            _parent = parent;
        }
        /// <summary>
        /// The title is the security name and code, separated by two spaces.
        /// </summary>
        public void SetData(SecQuote quote)
        {
            TbTitle.Text = quote.sSecName + "  " + quote.StockCode;
            Visibility = Visibility.Visible;
            _parent.Visibility = Visibility.Collapsed;
            this.Focus();
            MainPanel.StartInit(quote);
        }

        private void BtnBack_OnClick(object sender, RoutedEventArgs e)
        {
            HideHandlerDialog();
        }

        /// <summary>
        /// The timer is stopped before the panel is hidden, so MainPanel does no work while it is
        /// out of view.
        /// </summary>
        public void HideHandlerDialog()
        {
            MainPanel.StopTimer();
            Visibility = Visibility.Collapsed;
            _parent.Visibility = Visibility.Visible;
        }

        public void CloseDetailWindow()
        {
            MainPanel.CloseDetailWindow();
        }
    }
}
