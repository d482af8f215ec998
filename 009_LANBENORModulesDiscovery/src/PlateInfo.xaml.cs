/*
 * Drives two AIDataGrids, a sector list and an overlay list, from a FundsResonanceViewModel that
 * SetViewModel must supply before any data call or filter change, since every path dereferences it
 * unchecked. The filter dependency properties re-query the sector list when they change.
 * EnableOverlay switches columns and swaps between overlay sort orders and saved default sorts.
 * EnableQuoteRefresh, together with visibility, starts or stops a DispatcherTimer that reloads
 * data at most once at a time. While refresh is on, overlay rows subscribe to quote pushes that
 * are applied on the UI dispatcher, and double-clicks forward rows to other modules as cross-link
 * messages.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using LiveCharts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// PlateInfo.xaml 的交互逻辑
    /// </summary>
    public partial class PlateInfo : UserControl
    {
        /// <summary>
        /// Assigned only in SetViewModel. Every handler below uses it without a null check, so it
        /// must be set before data loads or filter changes arrive.
        /// </summary>
        private FundsResonanceViewModel _viewModel;

        /// <summary>
        /// Created lazily by InitializeSortingTimer and then reused. Its Tick handler is detached
        /// on stop, so a restart never attaches it twice.
        /// </summary>
        protected DispatcherTimer timer;
        /// <summary>
        /// Reentrancy flag for ServerSortingTick: 0 while idle, 1 while a Sort runs. It is only
        /// changed through Interlocked calls.
        /// </summary>
        protected int _scanRunning = 0;

        public static readonly DependencyProperty FilterNewStockProperty =
            DependencyProperty.Register(nameof(FilterNewStock), typeof(bool), typeof(PlateInfo), new PropertyMetadata(true, FilterNewStock_Changed));

        public bool FilterNewStock
        {
            get { return (bool)GetValue(FilterNewStockProperty); }
            set { SetValue(FilterNewStockProperty, value); }
        }

        /// <summary>
        /// A change to either filter reruns the subordinate sector query for the view model's
        /// current date and code. Both filters are passed as read back from their properties, so
        /// the other filter's current value is kept.
        /// </summary>
        private static void FilterNewStock_Changed(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is PlateInfo info)
            {
                if (e.NewValue is bool filter)
                {
                    info._viewModel.QuerySubordinatePlate(info._viewModel.StockSelectedDate,
                        info._viewModel.StockCurrentSelectedSecCode, info.Stock_NumberPercentDataGrid, info.FilterSTStock, info.FilterNewStock);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as FilterNewStock: it defaults to true and re-queries the
        /// sector list on change.
        /// </summary>
        public static readonly DependencyProperty FilterSTStockProperty =
    DependencyProperty.Register(nameof(FilterSTStock), typeof(bool), typeof(PlateInfo), new PropertyMetadata(true, FilterSTStock_Changed));
        public bool FilterSTStock
        {
            get { return (bool)GetValue(FilterSTStockProperty); }
            set { SetValue(FilterSTStockProperty, value); }
        }

        private static void FilterSTStock_Changed(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is PlateInfo info)
            {
                if (e.NewValue is bool filter)
                {
                    info._viewModel.QuerySubordinatePlate(info._viewModel.StockSelectedDate,
                        info._viewModel.StockCurrentSelectedSecCode, info.Stock_NumberPercentDataGrid, info.FilterSTStock, info.FilterNewStock);
                }
            }
        }

        /// <summary>
        ///     是否开启遮罩功能
        /// </summary>
        public static readonly DependencyProperty EnableOverlayProperty =
    DependencyProperty.Register(nameof(EnableOverlay), typeof(bool), typeof(PlateInfo), new PropertyMetadata(true, EnableOverlay_Changed));

        public bool EnableOverlay
        {
            get { return (bool)GetValue(EnableOverlayProperty); }
            set { SetValue(EnableOverlayProperty, value); }
        }

        /// <summary>
        /// Turning overlay on first saves each grid's last sort description and then applies the
        /// overlay sort orders. Turning it off clears the sorts and restores the saved ones, so
        /// each grid returns to the order it had before overlay was enabled.
        /// </summary>
        private static void EnableOverlay_Changed(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {

            if (sender is PlateInfo info)
            {
                if (e.NewValue is bool show)
                {
                    // The indices 0 and 2 are positional, so reordering the XAML columns changes
                    // which columns this toggles.
                    info.Stock_NumberPercentDataGrid.Columns[0].Visibility = show ? Visibility.Visible : Visibility.Collapsed;
                    info.Stock_NumberPercentDataGrid.Columns[2].Visibility = show ? Visibility.Visible : Visibility.Collapsed;
                    info.Stock_PlateOverlayDataGrid.Columns[0].Visibility = show ? Visibility.Visible : Visibility.Collapsed;

                    if (show)
                    {
                        //首先记录最后一次排序，遮罩完再恢复
                        info._stockDataGridDefalutSort = info.Stock_NumberPercentDataGrid.Items.SortDescriptions.LastOrDefault();
                        info._overlayDataGridDefalutSort = info.Stock_PlateOverlayDataGrid.Items.SortDescriptions.LastOrDefault();
                        // These helpers are plain methods, not event handlers; they rewrite the
                        // sort descriptions and the header arrows.
                        info.Stock_NumberPercentDataGrid_Loaded();
                        info.Stock_PlateOverlayDataGrid_Loaded();
                    }
                    else
                    {
                        info.Stock_NumberPercentDataGrid.Items.SortDescriptions.Clear();
                        info.Stock_PlateOverlayDataGrid.Items.SortDescriptions.Clear();

                        //默认上榜时间倒序
                        info.Stock_NumberPercentDataGrid.Items.SortDescriptions.Add(info._stockDataGridDefalutSort);
                        info.Stock_PlateOverlayDataGrid.Items.SortDescriptions.Add(info._overlayDataGridDefalutSort);
                        // DataGrid_Sorting only moves the header arrows. The actual ordering comes
                        // from the SortDescriptions added just above.
                        info.DataGrid_Sorting(info.Stock_NumberPercentDataGrid, info._stockDataGridDefalutSort.PropertyName, info._stockDataGridDefalutSort.Direction);
                        info.DataGrid_Sorting(info.Stock_PlateOverlayDataGrid, info._overlayDataGridDefalutSort.PropertyName, info._overlayDataGridDefalutSort.Direction);
                    }
                }
            }
        }

        public static readonly DependencyProperty EnableQuoteRefreshProperty =
    DependencyProperty.Register(nameof(EnableQuoteRefresh), typeof(bool), typeof(PlateInfo), new PropertyMetadata(true, EnableQuoteRefresh_Changed));
        public bool EnableQuoteRefresh
        {
            get { return (bool)GetValue(EnableQuoteRefreshProperty); }
            set { SetValue(EnableQuoteRefreshProperty, value); }
        }

        /// <summary>
        /// True starts the timer, but only if SortingTimeFromSeconds is also positive. False stops
        /// it. This callback does not look at visibility.
        /// </summary>
        private static void EnableQuoteRefresh_Changed(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is PlateInfo info)
            {
                if (e.NewValue is bool ob)
                {
                    if (ob)
                    {
                        info.InitializeSortingTimer();
                    }
                    else
                    {
                        info.StopSortTimer();
                    }
                }
            }
        }

        /// <summary>
        /// Field initializers run before this body, so the fixed default sorts already hold values
        /// when they are added. On first display the sector grid therefore sorts by LastDate
        /// descending and the overlay grid by OverlayStockCount descending.
        /// </summary>
        public PlateInfo()
        {
            InitializeComponent();
            Stock_NumberPercentDataGrid.LoadingRow += Stock_NumberPercentDataGrid_LoadingRow;
            Stock_NumberPercentDataGrid.UnloadingRow += Stock_NumberPercentDataGrid_UnloadingRow;
            Stock_NumberPercentDataGrid.SelectionChanged += Stock_NumberPercentDataGrid_SelectionChanged;
            Stock_NumberPercentDataGrid.MouseDoubleClick += Stock_NumberPercentDataGrid_MouseDoubleClick;

            Stock_PlateOverlayDataGrid.LoadingRow += Stock_PlateOverlayDataGrid_LoadingRow;
            Stock_PlateOverlayDataGrid.UnloadingRow += Stock_PlateOverlayDataGrid_UnloadingRow;
            // Both grids share one double-click handler. That handler finds which grid was clicked
            // from the event source.
            Stock_PlateOverlayDataGrid.MouseDoubleClick += Stock_NumberPercentDataGrid_MouseDoubleClick;

            Stock_NumberPercentDataGrid.Items.SortDescriptions.Add(_stockDataGridDefalutSort);
            Stock_PlateOverlayDataGrid.Items.SortDescriptions.Add(_overlayDataGridDefalutSort);

            IsVisibleChanged += PlateInfo_IsVisibleChanged;

            // Attaches a right-click menu helper to the overlay grid for MHistoryQuote rows. The
            // instance is not kept in a field.
            new MouseRightMenuHelperEx<MHistoryQuote>(Stock_PlateOverlayDataGrid);
        }

        /// <summary>
        /// 订阅列表对象存储
        /// </summary>
        private Dictionary<string, IStock> subscribeDic = new Dictionary<string, IStock>();
        /// <summary>
        /// Maps each subscribed SecCode to its row object, so the overlay LoadingRow handler
        /// subscribes each code only once.
        /// </summary>
        public Dictionary<string, IStock> _subscribeDic { get => subscribeDic; }

        /// <summary>
        /// 设置订阅列表对象存储
        /// </summary>
        /// <param name="dic"></param>
        private void SetSubscribeDicData(Dictionary<string, IStock> dic)
        {
            // Replaces the reference itself, so code holding the old dictionary does not see later
            // additions.
            subscribeDic = dic;
        }



        //固定排序
        private SortDescription _stockDataGridDefalutSort = new SortDescription("LastDate", ListSortDirection.Descending);
        //固定排序
        private SortDescription _overlayDataGridDefalutSort = new SortDescription("OverlayStockCount", ListSortDirection.Descending);

        private void Stock_NumberPercentDataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // The overlay grid is told its update is complete only while its IsInitiativeSort flag
            // is set.
            if (Stock_PlateOverlayDataGrid.IsInitiativeSort)
            {
                Stock_PlateOverlayDataGrid.UpdateDataCompleted();
            }
        }

        private void PlateInfo_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The periodic reload runs only while the control is on screen. Hiding the control
            // stops the timer, and showing it again restarts the timer if refresh is enabled.
            if (e.NewValue.Equals(true))
            {
                //P1优化，如果有订阅，便取消加载，视图可见时再行刷新
                if (EnableQuoteRefresh)
                {
                    InitializeSortingTimer();
                }
            }
            else
            {
                StopSortTimer();
            }
        }

        public void SetViewModel(FundsResonanceViewModel viewModel)
        {
            _viewModel = viewModel;
            // Also makes the view model the binding source for the XAML.
            this.DataContext = _viewModel;
        }

        public void SetData(MQuote quote)
        {
            // Live refresh is on only when the code is not IsNull and the selected date equals the
            // server date, compared as short date strings. For example, selecting yesterday turns
            // refresh off, and the property callback then stops the timer. Assigning an unchanged
            // value raises no callback.
            EnableQuoteRefresh = !quote.SecCode.IsNull() && _viewModel.StockSelectedDate.ToShortDateString() == Singleton<QuoteTimeManager>.Instance.ServerTime.ToShortDateString();
            _viewModel.QuerySubordinatePlate(_viewModel.StockSelectedDate, quote.SecCode, Stock_NumberPercentDataGrid, FilterSTStock, FilterNewStock);

        }

        public void SetOverlayData(IStock stock, bool isChecked, MarketAssistantType type)
        {
            //验证是不是历史数据
            EnableQuoteRefresh = _viewModel.StockSelectedDate.ToShortDateString() == Singleton<QuoteTimeManager>.Instance.ServerTime.ToShortDateString();

            _viewModel.SetSotckOverlayData(stock, isChecked, type, FilterSTStock, FilterNewStock);

            // Both grids are re-sorted after the view model has rebuilt their data.
            Stock_NumberPercentDataGrid_Loaded();
            Stock_PlateOverlayDataGrid_Loaded();
        }

        /// <summary>
        /// 板块数据，并排序
        /// </summary>
        private void Stock_NumberPercentDataGrid_Loaded()
        {
            // The primary sort is PlateNumberPercent descending, with ties broken by LastDate
            // descending. For example, two rows with equal percent show the later LastDate first.
            // The header arrow appears on LastDate only.
            Stock_NumberPercentDataGrid.Items.SortDescriptions.Clear();
            SortDescription item = new SortDescription("PlateNumberPercent", ListSortDirection.Descending);
            Stock_NumberPercentDataGrid.Items.SortDescriptions.Add(item);
            Stock_NumberPercentDataGrid.Items.SortDescriptions.Add(new SortDescription("LastDate", ListSortDirection.Descending));
            DataGrid_Sorting(Stock_NumberPercentDataGrid, "LastDate", ListSortDirection.Descending);


        }

        /// <summary>
        /// 选中后的板块数据，并排序
        /// </summary>
        private void Stock_PlateOverlayDataGrid_Loaded()
        {
            // Sorts by PlateNumberPercent descending and then by OverlayStockCount descending; the
            // header arrow marks OverlayStockCount.
            Stock_PlateOverlayDataGrid.Items.SortDescriptions.Clear();
            SortDescription item = new SortDescription("PlateNumberPercent", ListSortDirection.Descending);
            Stock_PlateOverlayDataGrid.Items.SortDescriptions.Add(item);
            Stock_PlateOverlayDataGrid.Items.SortDescriptions.Add(new SortDescription("OverlayStockCount", ListSortDirection.Descending));
            DataGrid_Sorting(Stock_PlateOverlayDataGrid, "OverlayStockCount", ListSortDirection.Descending);
        }

        private void Stock_NumberPercentDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // In overlay mode the selection does nothing. Otherwise the selected sector row drives
            // a constituent stock query for the current date and filters.
            if (EnableOverlay)
            {
                return;
            }

            MHistoryQuote current = Stock_NumberPercentDataGrid.SelectedItem as MHistoryQuote;
            if (current is null) { return; }
            _viewModel.QueryConstituentStock(_viewModel.StockSelectedDate, current, FilterSTStock, FilterNewStock);
        }

        private void Stock_NumberPercentDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyObject d = e.OriginalSource as DependencyObject;

            // A Run is a content element, not a Visual, so the upward search starts from its
            // parent.
            if (d is Run e01)
            {
                d = e01.Parent;

            }
            var row = VisualTreeOper.FindVisualParent<DataGridRow>(d);
            var dataGrid = VisualTreeOper.FindVisualParent<AIDataGrid>(d);

            // Only left-button double-clicks on a row that lies inside an AIDataGrid are handled.
            if (row != null && dataGrid != null && e.ChangedButton == MouseButton.Left)
            {
                if (dataGrid.SelectedItem == null)
                {
                    return;
                }
                MHistoryQuote entity = dataGrid.SelectedItem as MHistoryQuote;
                if (entity is null) return;

                //自定义板块行情推送
                MQuote quote = new MQuote();
                quote.SecCode = entity.SecCode;
                quote.StockCode = entity.StockCode;
                quote.StockName = entity.StockName;
                // A custom sector is sent alone to the Market module, with its SecCode as the
                // group id, and handling ends there.
                if (entity.IsCustomPlate)
                {
                    var baseMsg = new MMsgContent(quote, Model.SenderType.曝光) { GroupGuid = entity.SecCode };
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Market, baseMsg);
                    return;
                }

                // Otherwise every non-custom row in the clicked grid's Items, in displayed order,
                // goes with the message to the Portfolio module under the Tag JumpModule.
                List<MQuote> mOverlaies = new List<MQuote>();
                foreach(var item in dataGrid.Items)
                {
                    var m = item as MHistoryQuote;
                    if (!m.IsCustomPlate)
                    {
                        mOverlaies.Add(new MQuote() { SecCode = m.SecCode, StockName = m.StockName });
                    }
                }

                var msg = new MMsgContent(quote, SenderType.题材热点追踪, mOverlaies);
                msg.Tag = "JumpModule";
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Portfolio, msg);
            }
        }

        private void Stock_NumberPercentDataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Headers are 1-based, so the row at index 0 shows 1.
            int index = e.Row.GetIndex() + 1;
            e.Row.Header = index;
        }

        /// <summary>
        /// When a row is unloaded the remaining indices shift, so every realized row is renumbered.
        /// Rows without a generated container, such as virtualized rows out of view, return null
        /// and are skipped.
        /// </summary>
        private void Stock_NumberPercentDataGrid_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
            AIDataGrid dataGrid = sender as AIDataGrid;
            if (dataGrid is not null && dataGrid.Items != null)
            {
                try
                {
                    for (int i = 0; i < dataGrid.Items.Count; i++)
                    {
                        DataGridRow row = dataGrid.ItemContainerGenerator.ContainerFromIndex(i) as DataGridRow;

                        if (row != null)
                            row.Header = (i + 1).ToString();

                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Only the row being unloaded gets its header, set to its 1-based index.
        /// </summary>
        private void Stock_PlateOverlayDataGrid_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
            int index = e.Row.GetIndex() + 1;
            e.Row.Header = index;
        }

        /// <summary>
        /// Renumbers every realized row the same way as the sector grid. Then, while live refresh
        /// is on, it subscribes the row's SecCode to quote pushes once and records the code so
        /// reloading the row does not subscribe again.
        /// </summary>
        private void Stock_PlateOverlayDataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            AIDataGrid dataGrid = sender as AIDataGrid;
            if (dataGrid is not null && dataGrid.Items != null)
            {
                try
                {
                    for (int i = 0; i < dataGrid.Items.Count; i++)
                    {
                        DataGridRow row = dataGrid.ItemContainerGenerator.ContainerFromIndex(i) as DataGridRow;

                        if (row != null)
                            row.Header = (i + 1).ToString();

                    }
                }
                catch
                {
                }
            }

            if (!EnableQuoteRefresh)
            {
                return;
            }
            var secData = e.Row.DataContext as IStock;
            if (secData == null)
            {
                return;
            }
            if (!_subscribeDic.ContainsKey(secData.SecCode))
            {
                // Pushes arrive in UpdateData, which applies them through the dispatcher.
                QuoteCore.Subscribe(secData.SecCode, this, UpdateData);
                _subscribeDic.Add(secData.SecCode, secData);
            }
        }

        /// <summary>
        /// Puts the sort arrow on the column whose SortMemberPath matches and clears it on all
        /// others. It does not change the row order.
        /// </summary>
        private void DataGrid_Sorting(AIDataGrid dataGrid, string propertyname, ListSortDirection listSortDirection)
        {
            foreach (var item in dataGrid.Columns)
            {
                if (item.SortMemberPath == propertyname)
                {
                    item.SortDirection = listSortDirection;
                }
                else
                {
                    item.SortDirection = null;
                }
            }
        }
        /// <summary>
        /// 点击最右边个股，显示板块数量 及 修改最右边DataGrid数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Stock_OverLay_Click(object sender, RoutedEventArgs e)
        {
            // The same handler serves Checked and Unchecked. Going over 5 ticked sectors unticks
            // the row whose box was just ticked and shows the tip.
            if (_viewModel.Stock_PlateDataSource.Count(x => x.IsChecked == true) > 5)
            {
                var entity = (sender as FrameworkElement)?.DataContext as MHistoryQuote;
                if (entity is not null) { entity.IsChecked = false; }
                MessageLightDialog.ShowTip("最多选中5个板块", "提示");
            }
            // Recomputation runs after the check. A rejected sixth tick is therefore already
            // undone, and only five sectors go into the rebuilt overlay data.
            _viewModel.UpdateSotckConstituentOverlayData(FilterSTStock, FilterNewStock);
            Stock_PlateOverlayDataGrid_Loaded();
        }

        /// <summary>
        /// 更新内容
        /// </summary>
        /// <param name="snapshop"></param>
        public void UpdateData(SecQuote snapshop)
        {
            // Runs at ApplicationIdle and finds the first sector row with the pushed SecCode. Only
            // UpDowns and UpDownsRate are copied; codes that are not in Stock_PlateDataSource are
            // ignored. If there is no dispatcher, nothing is queued.
            Application.Current.Dispatcher?.BeginInvoke((Action)delegate
            {
                MHistoryQuote mQuote = _viewModel.Stock_PlateDataSource.FirstOrDefault(x => x.SecCode == snapshop.SecCode);
                if (mQuote != null)
                {
                    mQuote.UpDowns = snapshop.UpDowns;
                    mQuote.UpDownsRate = snapshop.UpDownsRate;
                }
            }, DispatcherPriority.ApplicationIdle);
        }

        protected void InitializeSortingTimer(bool isReset = false)
        {
            // A zero or negative interval keeps the timer off. Removing the Tick handler before
            // adding it keeps exactly one subscription across repeated calls, such as each time
            // the control becomes visible.
            if (EnableQuoteRefresh && SortingTimeFromSeconds > 0)
            {
                if (timer is null)
                {
                    timer = new DispatcherTimer(System.Windows.Threading.DispatcherPriority.Background);
                }
                timer.Interval = TimeSpan.FromSeconds(SortingTimeFromSeconds);
                timer.Tick -= ServerSortingTick;
                timer.Tick += ServerSortingTick;
                // With isReset, one reload runs at once instead of waiting a full interval.
                if (isReset)
                {
                    ServerSortingTick(this, EventArgs.Empty);
                }
                timer.Start();
            }
        }

        protected void StopSortTimer()
        {
            // Does nothing if the timer was never created. Otherwise it stops the timer and
            // detaches the handler, keeping the instance for reuse.
            timer?.Stop();
            if (timer is not null)
            {
                timer.Tick -= ServerSortingTick;
            }
        }

        /// <summary>
        /// 服务端自动排序
        /// </summary>
        [Description("服务端自动排序时间间隔")]
        public double SortingTimeFromSeconds
        {
            set => SetValue(SortingTimeFromSecondsProperty, value);
            get => (double)GetValue(SortingTimeFromSecondsProperty);
        }

        /// <summary>
        /// The default interval is 60 seconds.
        /// </summary>
        public static readonly DependencyProperty SortingTimeFromSecondsProperty =
            DependencyProperty.Register(nameof(SortingTimeFromSeconds), typeof(double), typeof(PlateInfo), new PropertyMetadata(60.0));

        protected void ServerSortingTick(object sender, EventArgs e)
        {
            // This early read skips a tick while a reload is still running. CompareExchange then
            // claims the flag atomically, so only one Sort runs at a time. The finally block
            // always clears the flag, even when Sort throws and the error is logged.
            if (_scanRunning > 0)
            {
                return;
            }
            if (Interlocked.CompareExchange(ref _scanRunning, 1, 0) == 0)
            {
                try
                {
                    Sort(true);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    Interlocked.Exchange(ref _scanRunning, 0);
                }
            }
        }

        protected void Sort(bool isTimeSort = false)
        {

            // In overlay mode the overlay data is reloaded from the view model's cache for the
            // current grid type. Otherwise the sector list is re-queried with the current date,
            // code and filters.
            if (EnableOverlay)
            {
                _viewModel.LoadSotckOverlayDataFromCache(_viewModel._currentGridType);
            }
            else
            {
                _viewModel.QuerySubordinatePlate(_viewModel.StockSelectedDate, _viewModel.StockCurrentSelectedSecCode, Stock_NumberPercentDataGrid, FilterSTStock, FilterNewStock);
            }
        }
    }
}
