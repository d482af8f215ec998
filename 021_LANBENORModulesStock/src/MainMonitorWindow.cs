/*
 * A WPF window that shows monitoring data for one security, with one window kept per singleton ID
 * in a static dictionary. GetInstance looks up or creates the window and pushes a quote into it,
 * and SetData forwards that quote to the shared view model and the chart and updates the title. A
 * search box drives a popup stock panel: typing opens the popup and refilters the panel, keys are
 * routed to the panel, and choosing an entry loads that security's quote. Closing the window
 * unhooks the box and panel events, removes the dictionary entry and disposes the view model and
 * chart.
 */
using LANBENOR.ChartControls;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Utility;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.Modules.Stock
{
    public partial class MainMonitorWindow : AIWindow, ISingleton
    {
        /// <summary>
        /// Keyed by singleton ID. Entries are added only in GetInstance and removed only in
        /// Dispose, so a closed window is not handed out again.
        /// </summary>
        static Dictionary<string, MainMonitorWindow> _windowDic = new Dictionary<string, MainMonitorWindow>();
        SecQuote _quote;
        MainMonitorViewModel _viewModel;

        public string SingletonID { get; set; }

        public MainMonitorWindow(string singletonId)
        {
            InitializeComponent();
            _viewModel = SingletonManager<MainMonitorViewModel>.Instance(singletonId);
            // The view model comes from SingletonManager under the same ID, so this window and
            // later lookups by that ID share one instance.
            _viewModel._dispatcher = Dispatcher;
            DataContext = _viewModel;
            this.Closed += MainMonitorWindow_Closed;
            this.PreviewMouseDown += AIWindow_PreviewMouseDown;
            this.Deactivated += MainMonitorWindow_Deactivated;

            this.PreviewKeyDown += MainMonitorWindow_PreviewKeyDown;
            PART_WizardBox.TextChanged += PART_Box_TextChanged;
            PART_WizardBox.KeyDownHandler += PART_Box_KeyDownHandler;
            PART_WizardBox.GotFocus += PART_WizardBox_GotFocus;
            PART_WizardBox.LostFocus += PART_WizardBox_LostFocus;
            PART_StockPanel.QuoteKeyboardWizardSelected += PART_StockPanel_QuoteKeyboardWizardSelected;
            // Passes the ID on to the chart, larger-order grid and volume distribution controls
            // before storing it.
            SetSingletonID(singletonId);
        }

        public void SetSingletonID(string singletonId)
        {
            chart.SetSingletonID(singletonId);
            largerOrderGrid.SetSingletonID(singletonId);
            volumeDistribution.SetSingletonID(singletonId);
            SingletonID = singletonId;
        }

        private void MainMonitorWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard.Modifiers must equal Control exactly, so Ctrl+Shift+E does not export.
            if (e.Key == Key.E && Keyboard.Modifiers == ModifierKeys.Control)
            {
                SingletonManager<MainMonitorViewModel>.Instance(SingletonID).Export();
            }
        }

        private void MainMonitorWindow_Deactivated(object sender, System.EventArgs e)
        {
            // Closes the suggestion popup when the user switches away from the window.
            this.popup.IsOpen = false;
        }

        private void MainMonitorWindow_Closed(object sender, System.EventArgs e)
        {
            PART_WizardBox.TextChanged -= PART_Box_TextChanged;
            PART_WizardBox.KeyDownHandler -= PART_Box_KeyDownHandler;
            PART_WizardBox.GotFocus -= PART_WizardBox_GotFocus;
            PART_WizardBox.LostFocus -= PART_WizardBox_LostFocus;
            PART_StockPanel.QuoteKeyboardWizardSelected -= PART_StockPanel_QuoteKeyboardWizardSelected;
            // Removing the entry means a later GetInstance with this ID builds a new window.
            Dispose(SingletonID);
            SingletonManager<MainMonitorViewModel>.Instance(SingletonID).Dispose();
            chart.Dispose();

            base.Close();
        }

        /// <summary>
        /// With needCreate false and no window for the ID, returns null and the quote is dropped.
        /// </summary>
        public static MainMonitorWindow GetInstance(string singletonId, SecQuote quote, bool needCreate = true)
        {
            MainMonitorWindow mainMonitorWindow;
            if (!_windowDic.TryGetValue(singletonId, out mainMonitorWindow))
            {
                if (needCreate)
                {
                    mainMonitorWindow = new MainMonitorWindow(singletonId);
                    _windowDic.Add(singletonId, mainMonitorWindow);
                }
            }

            if (mainMonitorWindow != null)
            {
                mainMonitorWindow.SetData(quote);
            }

            return mainMonitorWindow;
        }

        public static void Dispose(string singletonId)
        {
            MainMonitorWindow mainMonitorWindow;
            if (_windowDic.TryGetValue(singletonId, out mainMonitorWindow))
            {
                _windowDic.Remove(singletonId);
                mainMonitorWindow = null;
            }
        }

        private void SetData(SecQuote quote)
        {
            // A null quote leaves the current data, chart and title unchanged.
            if (quote == null)
            {
                return;
            }

            SingletonManager<MainMonitorViewModel>.Instance(SingletonID).SetData(quote);
            chart.SetData(quote);
            Title = $"主力监控({quote.sSecName})";
            _quote = quote;
        }

        private void AIWindow_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Point point = e.GetPosition(popBorder);

            if (popup.IsOpen)
            {
                // The position is relative to popBorder, so a click at (-5, 10) lies outside the
                // popup's bounds and closes it.
                if (point.X < 0 || point.Y < 0 || point.X > popup.Width || point.Y > popup.Height)
                {
                    popup.IsOpen = false;
                }
            }
        }

        private void PART_StockPanel_QuoteKeyboardWizardSelected(object sender, QuoteKeyboardEventArgs e)
        {
            // Index and CBond entries load nothing, but the box is still cleared and the popup
            // closed.
            if (e.StockInfo.StockType != E_SEC_TYPE.Index && e.StockInfo.StockType != E_SEC_TYPE.CBond)
            {
                SetData(QuoteCore.GetQuote(e.StockInfo.sDtSecCode));
            }
            // Clearing the text raises TextChanged, which reopens the popup, so closing it must
            // come after this line.
            PART_WizardBox.Text = string.Empty;
            this.popup.IsOpen = false;
        }

        private void PART_WizardBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!popup.IsOpen)
            {
                popup.IsOpen = true;
                PART_StockPanel?.InitData(PART_WizardBox.Text);
                // Queues a second open on the dispatcher, so the popup is open again after any
                // handler that runs in between and closes it.
                this.Dispatcher.BeginInvoke(new Action(() => { popup.IsOpen = true; }));
            }
        }

        private void PART_WizardBox_LostFocus(object sender, RoutedEventArgs e)
        {
            this.popup.IsOpen = false;
        }

        /// <summary>
        /// Returns true when the key is handled. Tab is always consumed. Backspace is consumed only
        /// when the text is empty, and it then closes the popup. All other keys go to the panel.
        /// </summary>
        bool PART_Box_KeyDownHandler(Key key)
        {
            bool result = false;

            switch (key)
            {
                case Key.Tab:
                    result = true;
                    break;
                case Key.Back:
                    // When Text is null the comparison is false, so Backspace falls through
                    // unhandled.
                    if (PART_WizardBox.Text?.Length == 0)
                    {
                        this.popup.IsOpen = false;
                        result = true;
                    }
                    break;
                default:
                    result = PART_StockPanel.KeyDownHandler(key);
                    break;
            }

            return result;
        }

        private void PART_Box_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!this.popup.IsOpen)
            {
                this.popup.IsOpen = true;
            }
            // Every change, including clearing to empty, refilters the panel with the current
            // text.
            PART_StockPanel?.InitData(PART_WizardBox.Text);
        }
    }
}
