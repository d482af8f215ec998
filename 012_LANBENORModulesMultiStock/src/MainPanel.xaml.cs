/*
 * Shows a page of small K-line chart templates in a uniform grid, one per quote, and pages through
 * a quote list several charts at a time. Cross-linked messages supply the quote list, starting
 * quote and grid size. UpdateData then posts FindAndShowKLine to the dispatcher, which resizes the
 * grid to the page size and fills each slot from _showIndex onward. The paging fields (_quote,
 * _quotes, _showIndex, _upDownCount, _kLineType) are shared by the wheel, PageUp/PageDown,
 * grid-size and K-line type handlers. Each of these handlers changes the fields first and then
 * calls UpdateData. Closing the module resets all of them through Init.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Core.CustomSockets;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using LANBENOR.Model.ComponetModel;
using System.Windows.Threading;
using System.Windows.Media.Media3D;
using System.Threading;
using System.Runtime.InteropServices;

namespace LANBENOR.Modules.MultiStock
{
    /// <summary>
    /// MainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MainPanel : AIModuleBase
    {
        /// <summary>
        /// Win32 keybd_event import, used by the right-click handler to synthesize a key press.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event", SetLastError = true)]
        public static extern void keybd_event(System.Windows.Forms.Keys bVk, byte bScan, uint dwFlags, uint dwExtraInfo);
        /// <summary>
        /// First quote of the page currently shown; when it is non-null, _quotes[_showIndex] is
        /// this quote.
        /// </summary>
        MQuote _quote;
        /// <summary>
        /// 用于左右切换
        /// </summary>
        private List<MQuote> _quotes;
        /// <summary>
        /// 用于左右切换功能，表示当前显示的控件在此list的开始的索引
        /// </summary>
        private int _showIndex = -1;
        //控制上下切换
        private int _upDownCount = 4;
        //压缩类型
        private E_K_LINE_TYPE _kLineType = E_K_LINE_TYPE.日K;

        /// <summary>
        /// Stays true until a quote list has been loaded by OnCrosslinkedMsg; while true, K-line
        /// type changes in the combo box are ignored. Init sets it back to true.
        /// </summary>
        private bool _canUpKeyEvent=true;

        /// <summary>
        /// Remembers the call-auction check state while a non-daily K-line type forces the radio
        /// off, so it can be restored on returning to daily.
        /// </summary>
        private bool? _isDayCanClick = false;
        /// <summary>
        /// Hooks the module lifecycle events; only closing does any work, resetting the panel
        /// through Init.
        /// </summary>
        public MainPanel(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            InitializeComponent();
            this.ModuleClosing += MainPanel_ModuleClosing;
            ModuleDeactived += MainPanel_ModuleDeactived;
            ModuleActived += MainPanel_ModuleActived;
        }

        /// <summary>
        /// When the secondary data socket reports connected and a layout is present, schedules a
        /// delayed refresh of the visible charts on the thread pool.
        /// </summary>
        private void SocketPropertyChanged(object sender, ConnectStatus e)
        {
            if (e == ConnectStatus.SocketSecondDataConnected)
            {
                if (LayoutContent != null)
                {
                    ThreadPoolManager.QueueWorkItem(RefreshRealKlineInfo);
                }
            }
        }

        /// <summary>
        /// Handles three message kinds: a single-chart jump to an index, a multi-chart page with a
        /// set grid size, and a window notice that updates one chart in place.
        /// </summary>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            if (msg.MsgContent is MMultiStock)
            {
                // Resets the shared hot-key page counter whenever a multi-stock message arrives.
                HotKeyManager._pageCount = 0;
                var multiStock = msg.MsgContent as MMultiStock;
                if (!string.IsNullOrEmpty(multiStock.Name))
                {
                    TitleText.Text = "板块：" + multiStock.Name;
                }
                else
                {
                    TitleText.Text = "自选股";
                }
                // Index jump: the index is clamped to the last quote and the whole list is used.
                // For example, Index 12 with 10 quotes shows from index 9.
                if (multiStock.MultiStockType == EMultiStockType.多档小图)
                {
                    if (multiStock.Index != -1)
                    {
                        if (multiStock.Index > multiStock.ListQuote.Count - 1)
                            multiStock.Index = multiStock.ListQuote.Count - 1;
                        this._quote = multiStock.ListQuote[multiStock.Index];
                        this._showIndex = multiStock.Index;
                        this._quotes = multiStock.ListQuote;
                    }
                    else
                    {
                        // With no index, only quotes sharing the given quote's BoardCode are kept,
                        // and the start position is found by SecCode. If the quote is not in that
                        // list, _showIndex becomes -1 and FindAndShowKLine fills nothing.
                        this._quotes = multiStock.ListQuote.Where(p => p.BoardCode == multiStock.Quote.BoardCode).ToList();
                        this._quote = multiStock.Quote;
                        this._showIndex = _quotes.FindIndex(p => p.SecCode.Equals(_quote.SecCode));
                    }
                    // Mirrors the page state into the base members before the asynchronous redraw.
                    this.mQuote = _quote;
                    this.mQuotes = _quotes;
                    UpdateData();
                    // From here on, K-line type changes in the combo box are handled.
                    this._canUpKeyEvent = false;
                }
                else if (multiStock.MultiStockType == EMultiStockType.多档叠加)
                {
                    // Only 4, 9 and 16 change the radio and grid shape; any other PageCount leaves
                    // the grid as it is.
                    switch (multiStock.PageCount)
                    {
                        case 4:
                            {
                                Grid2x2Radio.IsChecked = true;
                                PageGrid.Columns = 2;
                                PageGrid.Rows = 2;
                                break;
                            }
                        case 9:
                            {
                                Grid3x3Radio.IsChecked = true;
                                PageGrid.Columns = 3;
                                PageGrid.Rows = 3;
                                break;
                            }
                        case 16:
                            {
                                Grid4x4Radio.IsChecked = true;
                                PageGrid.Columns = 4;
                                PageGrid.Rows = 4;
                                break;
                            }
                    }
                    // _upDownCount is taken from PageCount even when the switch matched no case.
                    this._upDownCount = multiStock.PageCount;
                    // Without a quote or a list there is nothing to page, so the grid is rebuilt
                    // as empty templates and the method stops.
                    if (multiStock.Quote == null || multiStock.ListQuote == null)
                    {
                        this.Dispatcher?.BeginInvoke(new Action(AddQuoteControl));
                        return;
                    }

                    this._quote = multiStock.Quote;
                    this._quotes = multiStock.ListQuote.Where(p => p.BoardCode == multiStock.Quote.BoardCode).ToList();
                    this._showIndex = _quotes.FindIndex(p => p.SecCode.Equals(_quote.SecCode));

                    this.mQuote = _quote;
                    this.mQuotes = _quotes;
                    UpdateData();
                    this._canUpKeyEvent = false;
                }
                else if(multiStock.MultiStockType == EMultiStockType.窗口通知 && _quotes!=null && _quotes.Count>0)
                {
                    // Window notice: applies only once a list is shown. It targets the first
                    // template whose first quote shares the notice quote's BoardCode.
                    var num = 0;
                    var itemsList = PageGrid.Children.Cast<MultiStockTemplate>().ToList();
                    var itemControl = itemsList.FirstOrDefault(p => p.mQuotes != null && p.mQuotes.Count > 0 && p.mQuotes[0].BoardCode == multiStock.Quote.BoardCode);
                    if (itemControl != null)
                    {
                        // A collapsed chart is shown again and the quote is appended to the list.
                        // Otherwise, if the chart already has stock info, the matching SecCode
                        // entry is replaced.
                        if (itemControl.kLineChart.Visibility == System.Windows.Visibility.Collapsed)
                        {
                            itemControl.kLineChart.Visibility = System.Windows.Visibility.Visible;
                            _quotes.Add(multiStock.Quote);
                        }
                        else if (itemControl.kLineChart.BaseStockInfo != null)
                        {
                            num = _quotes.FindIndex(p => p.SecCode.Equals(multiStock.Quote.SecCode));
                            if (num >= 0)
                            {
                                _quotes[num] = multiStock.Quote;
                            }
                        }
                        // Rebinds only that template, passing true, without re-running the page
                        // layout.
                        itemControl.SetValue(multiStock.Quote, _quotes, _kLineType, true);
                    }
                }
            }
        }

        /// <summary>
        /// Posted at Render priority, so the redraw runs after the current handler has finished
        /// changing the paging fields. Each call queues its own FindAndShowKLine.
        /// </summary>
        private void UpdateData()
        {
            this.Dispatcher.BeginInvoke(new Action(FindAndShowKLine), System.Windows.Threading.DispatcherPriority.Render);
        }

        /// <summary>
        /// Selection callback given to each template: sets the module quote and the shared
        /// DataCenterContext quote from a security code, or clears both when the code is null or
        /// empty.
        /// </summary>
        private void UpdateData(string secCode)
        {
            if (!string.IsNullOrEmpty(secCode))
            {
                this.mQuote = new MQuote(secCode);
                DataCenterContext.Quote = this.mQuote;
            }
            else
            {
                this.mQuote = null;
                DataCenterContext.Quote = null;
            }
        }

        #region 点击切换压缩状态事件处理程序
        /// <summary>
        /// The radio Tag gives the number of charts per page and the square grid shape; an unknown
        /// Tag leaves the layout as it is but still redraws.
        /// </summary>
        private void CompressButton_Click(object sender, RoutedEventArgs e)
        {
            RadioButton compressButton = sender as RadioButton;
            if (compressButton != null)
            {
                string key = compressButton.Tag.ToString();
                switch (key)
                {
                    case "4":
                        this._upDownCount = 4;
                        PageGrid.Columns = 2;
                        PageGrid.Rows = 2;
                        break;
                    case "9":
                        this._upDownCount = 9;
                        PageGrid.Columns = 3;
                        PageGrid.Rows = 3;
                        break;
                    case "16":
                        this._upDownCount = 16;
                        PageGrid.Columns = 4;
                        PageGrid.Rows = 4;
                        break;
                    default:
                        break;
                }
                UpdateData();
            }
        }
        #endregion

        #region 鼠标滚轮切换K线图事件处理
        /// <summary>
        /// Wheel up goes back one page and wheel down goes forward one page, the same steps as
        /// PageUp and PageDown; the event is marked handled so no parent scrolls.
        /// </summary>
        private void MainPanel_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (this._quotes != null && this._quote != null)
            {
                if (e.Delta > 0)
                {
                    if (this._showIndex == 0)
                        return;
                    // Going back is clamped at 0. For example, with 4 per page, index 6 goes to 2
                    // and index 2 goes to 0.
                    int newIndex = (this._showIndex - _upDownCount) <= 0 ? 0 : (this._showIndex - _upDownCount);
                    this._showIndex = newIndex;
                    this._quote = this._quotes[newIndex];
                }
                else if (e.Delta < 0)
                {
                    // Going forward needs the next page's first index to exist. For example, with
                    // 10 quotes, index 4 moves to 8, but from 8 the target 12 is past 9, so
                    // nothing changes.
                    if ((this._showIndex + _upDownCount) > this._quotes.Count - 1)
                        return;
                    this._quote = this._quotes[this._showIndex + _upDownCount];
                    this._showIndex = this._showIndex + _upDownCount;
                }
                UpdateData();
                e.Handled = true;
            }
        }
        #endregion

        #region 点击切换压缩状态事件处理程序
        /// <summary>
        /// Changes the K-line period for every chart, but only after a quote list has been loaded.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //改变压缩状态
            if (!this._canUpKeyEvent)
            {
                // When leaving the daily type, stores the current call-auction check so it can be
                // put back later.
                if(((FrameworkElement)e?.RemovedItems[0])?.Tag?.ToString()==E_K_LINE_TYPE.日K.ToString())
                {
                    _isDayCanClick = CallAuctionRadio.IsChecked;
                }
                var item = (this.LineTypeComboBox.SelectedItem as ComboBoxItem);
                E_K_LINE_TYPE kLineType;
                if (item != null && Enum.TryParse<E_K_LINE_TYPE>(item.Tag.ToString(), out kLineType))
                {
                    // Call auction only applies to daily charts: other periods clear and disable
                    // the radio, and daily restores the saved state and enables it.
                    if (kLineType != E_K_LINE_TYPE.日K)
                    {
                        CallAuctionRadio.IsChecked = false;
                        CallAuctionRadio.IsEnabled = false;
                    }
                    else
                    {
                        CallAuctionRadio.IsChecked = _isDayCanClick;
                        CallAuctionRadio.IsEnabled = true;
                    }
                    this._kLineType = kLineType;
                    UpdateData();
                }
            }
        }
        #endregion

        #region 恢复当前版位状态

        /// <summary>
        /// A right click on a quote sends a synthesized Escape key-down event.
        /// </summary>
        private void QuoteMouseRightButtonDown(object sender, RoutedEventArgs e)
        {
            keybd_event(System.Windows.Forms.Keys.Escape, 0, 0, 0);
        }

        /// <summary>
        /// Resets the grid, period and paging state so the next opening starts from a 2x2 daily
        /// layout.
        /// </summary>
        private void MainPanel_ModuleClosing(object sender, RoutedEventArgs e)
        {
            Init();
        }

        private void MainPanel_ModuleActived(object sender, RoutedEventArgs e)
        {

        }

        private void MainPanel_ModuleDeactived(object sender, RoutedEventArgs e)
        {

        }
        //恢复当前版块状态
        private void Init()
        {
            // Sets the UI controls and the backing fields together, so the radio, combo box and
            // grid match _upDownCount and _kLineType.
            this.Grid2x2Radio.IsChecked = true;
            this._upDownCount = 4;
            this.LineTypeComboBox.SelectedIndex = 0;
            this._kLineType = E_K_LINE_TYPE.日K;
            this._quote = null;
            this._quotes = null;
            this._showIndex = -1;
            this._canUpKeyEvent = true;
            this.PageGrid.Rows = 2;
            this.PageGrid.Columns = 2;
        }
        #endregion

        #region 处理盘后数据

        /// <summary>
        /// Marks the click handled so the standard radio behaviour, which cannot uncheck, does not
        /// run. The state is toggled by hand and then applied globally.
        /// </summary>
        private void CallAuctionRadio_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;
            if (this.CallAuctionRadio.IsChecked == true)
            {
                this.CallAuctionRadio.IsChecked = false;
            }
            else
            {
                this.CallAuctionRadio.IsChecked = true;
            }
            DealAfterMarket();
        }
        /// <summary>
        /// Writes the call-auction display mode to the global settings: checked means allDay and
        /// unchecked means comPlete. The remaining arguments are fixed.
        /// </summary>
        private void DealAfterMarket()
        {
            var isCallAuction = this.CallAuctionRadio.IsChecked.Value;
            GlobalSettingsManager.Instance.UpdateCallAuction(isCallAuction
                ? CallAuctionDisplayEnum.allDay
                : CallAuctionDisplayEnum.comPlete
                , true, E_SEC_TYPE.stock, E_MARKET_TYPE.all, E_K_LINE_TYPE.分时
                , SignalGroupEnum.all, true);
        }
        private void ShowAfterMarketWindow(object sender, MouseButtonEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// PageUp and PageDown page through the list like the mouse wheel; the keys are ignored
        /// when any modifier is held.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers != ModifierKeys.None)
                return;
            if (e.Key == Key.PageUp || e.Key == Key.PageDown)
            {
                if (this._quotes != null && this._quote != null)
                {
                    //Previous
                    if (e.Key == Key.PageUp)
                    {
                        if (this._showIndex == 0)
                            return;
                        // Same clamped back-step as the wheel handler: with 9 per page, index 5
                        // goes to 0.
                        int newIndex = (this._showIndex - _upDownCount) <= 0 ? 0 : (this._showIndex - _upDownCount);
                        this._quote = this._quotes[newIndex];
                        this._showIndex = newIndex;
                        e.Handled = true;
                    }
                    else if (e.Key == Key.PageDown)
                    {
                        // Same forward check as the wheel handler; past the last full step the key
                        // is left unhandled.
                        if ((this._showIndex + _upDownCount) > this._quotes.Count - 1)
                            return;
                        this._quote = this._quotes[this._showIndex + _upDownCount];
                        this._showIndex = this._showIndex + _upDownCount;
                        e.Handled = true;
                    }
                    UpdateData();
                }
            }
        }

        //RadioButton控件键盘事件的控制
        private void RadioButton_KeyDown(KeyEventArgs e, UniformGrid stackPanel)
        {
            // Moves the checked radio button in a grid of radios by arrow key, wrapping at the
            // edges, and gives it keyboard focus. Only the first checked button is moved.
            var columns = stackPanel.Columns;
            //得到拥有多少的子元素
            var count = stackPanel.Children.Count;
            if (e.Key == Key.Right)
            {
                for (int i = 0; i < count; i++)
                {
                    RadioButton btn = stackPanel.Children[i] as RadioButton;
                    if (btn != null)
                    {
                        if (btn.IsChecked == true)
                        {
                            // Right from the last child wraps to the first, and Left from the
                            // first wraps to the last.
                            var index = i == count - 1 ? 0 : i + 1;
                            var nextRadioButton = stackPanel.Children[index] as RadioButton;
                            btn.IsChecked = false;
                            if (nextRadioButton != null)
                            {
                                nextRadioButton.IsChecked = true;
                                Keyboard.Focus(nextRadioButton);
                            }
                            break;
                        }
                    }
                }
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Left)
            {
                for (int i = 0; i < count; i++)
                {
                    RadioButton btn = stackPanel.Children[i] as RadioButton;
                    if (btn != null)
                    {
                        if (btn.IsChecked == true)
                        {
                            var index = i == 0 ? (count - 1) : i - 1;
                            var nextRadioButton = stackPanel.Children[index] as RadioButton;
                            btn.IsChecked = false;
                            if (nextRadioButton != null)
                            {
                                nextRadioButton.IsChecked = true;
                                Keyboard.Focus(nextRadioButton);
                            }
                            break;
                        }
                    }
                }
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Down)
            {
                for (int i = 0; i < count; i++)
                {
                    RadioButton btn = stackPanel.Children[i] as RadioButton;
                    if (btn != null)
                    {
                        if (btn.IsChecked == true)
                        {
                            // Down adds one row and wraps to the top of the same column. For
                            // example, with 3 columns and 9 buttons, index 7 goes to 10 and then
                            // 1.
                            var index = i + columns;
                            if (index >= count)
                            {
                                index = index - count;
                            }
                            var nextRadioButton = stackPanel.Children[index] as RadioButton;
                            btn.IsChecked = false;
                            if (nextRadioButton != null)
                            {
                                nextRadioButton.IsChecked = true;
                                Keyboard.Focus(nextRadioButton);
                            }
                            break;
                        }
                    }
                }
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Up)
            {
                for (int i = 0; i < count; i++)
                {
                    RadioButton btn = stackPanel.Children[i] as RadioButton;
                    if (btn != null)
                    {
                        if (btn.IsChecked == true)
                        {
                            // Up subtracts one row and wraps to the bottom. For example, with 3
                            // columns and 9 buttons, index 1 goes to -2 and then 7.
                            var index = i - columns;
                            if (index < 0)
                            {
                                index += count;
                            }
                            var nextRadioButton = stackPanel.Children[index] as RadioButton;
                            btn.IsChecked = false;
                            if (nextRadioButton != null)
                            {
                                nextRadioButton.IsChecked = true;
                                Keyboard.Focus(nextRadioButton);
                            }
                            break;
                        }
                    }
                }
                e.Handled = true;
                return;
            }
        }

        #region 自动同步实时行情
        /// <summary>
        /// Runs on a pool thread; the five-second wait comes before the refresh is posted back to
        /// the UI thread.
        /// </summary>
        private void RefreshRealKlineInfo()
        {
            Thread.Sleep(5000);
            this.Dispatcher.BeginInvoke(new Action(RefreshRealInfo));
        }

        /// <summary>
        /// Asks every visible chart template in the grid to reload its stock info; collapsed charts
        /// are skipped.
        /// </summary>
        private void RefreshRealInfo()
        {
            foreach (var item in this.PageGrid.Children)
            {
                var childItem = item as MultiStockTemplate;
                if (childItem != null && childItem.kLineChart.Visibility == System.Windows.Visibility.Visible)
                {
                    childItem.kLineChart.RefreshStockInfo();
                }
            }
        }
        #endregion

        /// <summary>
        /// Predicate that matches a quote by SecCode against the current _quote, which must be
        /// non-null.
        /// </summary>
        private bool FindStockInfo(MQuote item)
        {
            return item.SecCode.Equals(this._quote.SecCode);
        }
        #region 方法
        /// <summary>
        /// The grid is cleared first, so itemCount is always 0 and exactly _upDownCount empty
        /// templates are added.
        /// </summary>
        private void AddQuoteControl()
        {
            this.PageGrid.Children.Clear();
            int itemCount = this.PageGrid.Children.Count;
            if (itemCount < this._upDownCount)
            {
                int addCount = this._upDownCount - itemCount;
                for (int i = 0; i < addCount; i++)
                {
                    MultiStockTemplate newItem = new MultiStockTemplate();
                    this.PageGrid.Children.Add(newItem);
                }
            }
        }

        /// <summary>
        /// Same SecCode predicate as FindStockInfo.
        /// </summary>
        private bool FindStockInfoItem(MQuote item)
        {
            return item.SecCode.Equals(this._quote.SecCode);
        }

        /// <summary>
        /// Makes the grid hold exactly _upDownCount templates, then binds quotes _showIndex to
        /// _showIndex + _upDownCount - 1 to them in order. Finally it reapplies the call-auction
        /// setting.
        /// </summary>
        private void FindAndShowKLine()
        {
            int sameIndex;
            MultiStockTemplate multiStockTemplate;
            int itemCount = this.PageGrid.Children.Count;
            //添加K线图控件
            if (itemCount < this._upDownCount)
            {
                // Missing slots are filled with new empty templates.
                int addCount = this._upDownCount - itemCount;
                for (int i = 0; i < addCount; i++)
                {
                    MultiStockTemplate newItem = new MultiStockTemplate();
                    this.PageGrid.Children.Add(newItem);
                }
            }
            else if (itemCount > this._upDownCount)
            {
                // Surplus templates first stop their quote updates, then are removed from the end
                // of the grid.
                for (int i = this._upDownCount; i < itemCount; i++)
                {
                    var itemControl = (this.PageGrid.Children[i] as MultiStockTemplate);
                    if (itemControl != null)
                    {
                        itemControl.kLineChart.DisposeQuoteUpdated();
                    }
                }
                this.PageGrid.Children.RemoveRange(this._upDownCount, itemCount - this._upDownCount);
            }
            //显示个股
            int upDownIndex = 0;
            if (this._quotes != null && this._quote != null)
            {
                // A negative start index means the quote was not found, so the resized grid keeps
                // its old bindings.
                sameIndex = this._showIndex;
                if (sameIndex < 0)
                {
                    return;
                }
                // Slot k shows quote _showIndex + k. For example, _showIndex 8, 4 per page and 10
                // quotes give quotes 8 and 9 and two empty slots.
                for (int i = sameIndex; i < this._showIndex + this._upDownCount; i++)
                {
                    multiStockTemplate = (this.PageGrid.Children[upDownIndex] as MultiStockTemplate);
                    if (multiStockTemplate != null)
                    {
                        // Slots past the end of the list are cleared. The first slot gets true and
                        // every other slot false.
                        if (i > this._quotes.Count - 1)
                        {
                            multiStockTemplate.SetValue(null, null, _kLineType, false);
                        }
                        else if (i == sameIndex)
                        {
                            multiStockTemplate.SetValue(this._quotes[i], this._quotes, _kLineType, true);
                        }
                        else
                        {
                            multiStockTemplate.SetValue(this._quotes[i], this._quotes, _kLineType, false);
                        }
                        // Clicking a stock in any template routes its code to UpdateData(string).
                        multiStockTemplate.StockSelected = UpdateData;
                    }
                    upDownIndex = upDownIndex + 1;
                }
            }
            // Runs even when no quotes were bound, so the global call-auction setting always
            // follows the radio.
            DealAfterMarket();
        }
        #endregion
    }
}
