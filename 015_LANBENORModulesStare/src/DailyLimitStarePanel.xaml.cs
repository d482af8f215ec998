/*
 * Code-behind for the daily-limit stare panel, which ties together a chart, a transaction-detail
 * list, three plate tabs and an optional detail window. A stock picked in the chart tooltip, the
 * transaction list or the detail window is stored in limitStareChart and sent to whichever plate
 * tab _tabItemState names. Switching to the own or self-stock tab reloads that tab from the stored
 * stock. Quote changes raised by the three tabs land in mQuote and mQuotes, which the plate-tab
 * switch also copies into DataCenterContext. Data loads once on the first Loaded; after that,
 * closing the module or changing the singleton ID disposes the alerts and closes the detail
 * window.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// 盯-日内鼎力
    /// </summary>
    public partial class DailyLimitStarePanel : AIModuleBase, IAdvertisingInfo
    {
        #region ctor

        /// <summary>
        /// Uses this panel's own module ID and a null window ID.
        /// </summary>
        public DailyLimitStarePanel() : this(ModuleIdEnum.Stare_DailyLimitStarePanel, null) { }

        /// <summary>
        /// Set only in OAContent_SelectionChanged; Chart_OnClick uses it to decide which plate tab
        /// receives a picked stock.
        /// </summary>
        private TabItemState _tabItemState;
        /// <summary>
        /// Last picked stock; read when the own or self-stock tab is opened so that tab shows it.
        /// </summary>
        private DailyLimitStareChartToolTipModel limitStareChart;

        /// <param name="moduleId">模块相关</param>
        /// <param name="windowId">窗口相关</param>
        public DailyLimitStarePanel(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            InitializeComponent();
            // Removing before adding keeps the handler from being attached twice; the same pattern
            // is used for the other events below.
            this.Loaded -= This_Loaded;
            this.Loaded += This_Loaded;

            topChart.SetStyle();
            topChart.OnIconButtonClick += TopChart_OnIconButtonClick;
            dailyLimitStareChart.chartToolTip.OnClick += Chart_OnClick;
            // Keeps the play/pause icon in step with start/pause changes raised by the shared
            // transaction-detail view model.
            Singleton<TransActionDetailVm>.Instance.OnStartOrPauseChange += Instance_OnStartOrPauseChange;
            this.transactionDetail.OnSelectionChanged -= OnTransactionDetailSelectedEvt;
            this.transactionDetail.OnSelectionChanged += OnTransactionDetailSelectedEvt;
            this.IsVisibleChanged -= DailyLimitStarePanel_IsVisibleChanged;
            this.IsVisibleChanged += DailyLimitStarePanel_IsVisibleChanged;
            this.ModuleClosed -= DailyLimitStarePanel_ModuleClosed;
            this.ModuleClosed += DailyLimitStarePanel_ModuleClosed;

            this.AdvisorId = "日内鼎力-Advisor";
            // Runs while isFirstShow is still true, so unless the ID matches the current one it
            // only records the window ID and closes nothing.
            SetSingletonID(windowId);

            // Subscribes to StockChanged on each of the three plate tabs through AddHandler.
            GetNotification().ForEach(AddHandler);

            this.dailyLimitStareChart.OnFullStockScreenEvent += CallAuctionLimitGrid_OnFullStockScreenEvent;
        }

       
        #endregion

        private void StockMarketPanel_OnStockChanged(object sender, GenericRoutedEventArgs<MQuote> e)
        {
            // Only senders that are plate tabs update the panel's current quote and quote list.
            if (sender is ITabItemStockNotification tabItemStock)
            {
                this.mQuote = e.Value;
                this.mQuotes = tabItemStock.mQuotes;
            }
        }

        private void DailyLimitStarePanel_ModuleClosed(object sender, RoutedEventArgs e)
        {
            MoudleClose();
        }

        private void DailyLimitStarePanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Scrolls the transaction list to its end each time the panel becomes visible, not
            // when it is hidden.
            if ((bool)e.NewValue)
            {
                transactionDetail.SetScrollToEnd();
            }
        }

        /// <summary>
        /// Guards one-time setup, because a WPF Loaded event can fire again when the panel is
        /// re-added to the visual tree.
        /// </summary>
        bool isFirstShow = true;
        private void This_Loaded(object sender, RoutedEventArgs e)
        {
            if (isFirstShow)
            {
                InitData();

                AdvertisingHandle.SetAdvisor(advertising, this.ModuleId, PortfolioTypeEnum.P1001);
                isFirstShow = false;
            }
        }

        public override void SetSingletonID(string singletonId)
        {
            // A repeated ID returns at once; a new ID after the first load closes the child
            // windows tied to the old one before the ID is replaced.
            if (singletonId == this.SingletonID)
            { return; }

            if (!isFirstShow)
            {
                MoudleClose();
            }
            this.SingletonID = singletonId;
        }

        /// <summary>
        /// 需要管理子级窗口
        /// 名称，大小写不能错
        /// </summary>
        public void MoudleClose()
        {
            alertsInformation.Dispose();
            // The detail window reference may already be null after its window closed.
            stareDetail?.Close();
        }

        private void TopChart_OnIconButtonClick(ECollapseDisplay obj)
        {
        }

        void Chart_OnExpand(object sender, GenericRoutedEventArgs<ExpandInfo> e)
        {
            dailyLimitStareChart.chartToolTip.ShowToolTip = true;
        }

        void grid_SizeChanged(object sender, RoutedEventArgs e)
        {
        }

        private void OAContent_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems?.Count > 0)
            {
                // Only the first added item is examined; if it is not a TabItem the method returns
                // before marking the event handled.
                if (!(e.AddedItems[0] is TabItem tabItem)) return;

                if (tabItem.Content is ZT_PlateHot zt_plateHot)
                {
                    // The hot-plate tab reloads its own data and does not use the stored chart
                    // stock.
                    zt_plateHot.InitData();
                    this.mQuote = zt_plateHot.mQuote;
                    this.mQuotes = zt_plateHot.mQuotes;
                    this._tabItemState = TabItemState.HOT;
                }
                else if (tabItem.Content is ZT_OwnPlate zt_own)
                {
                    this._tabItemState = TabItemState.OWN;

                    // Shows the last picked stock if there is one; otherwise the tab is emptied.
                    if (limitStareChart != null)
                        zt_own.LoadData(new SecQuote { sDtSecCode = limitStareChart.SecCode, sSecName = limitStareChart.SecName });
                    else
                        zt_own.ClearupDatasource();
                    this.mQuote = zt_own.mQuote;
                    this.mQuotes = zt_own.mQuotes;
                }
                else if (tabItem.Content is ZT_SelfStockPlate zt_self)
                {
                    this._tabItemState = TabItemState.SELF;

                    if (limitStareChart != null)
                        zt_self.LoadData(new SecQuote { sDtSecCode = limitStareChart.SecCode, sSecName = limitStareChart.SecName });
                    else
                        zt_self.ClearUp();
                    this.mQuote = zt_self.mQuote;
                    this.mQuotes = zt_self.mQuotes;
                }

                // Runs for any TabItem, so a tab matching none of the three plate types
                // republishes the previous mQuote and mQuotes.
                DataCenterContext.Quote = this.mQuote;
                DataCenterContext.Quotes = this.mQuotes;
            }
            // Marked handled so this tab change does not reach handlers further up the tree.
            e.Handled = true;
        }

        public List<ITabItemStockNotification> GetNotification()
        {
            // Builds a new list on each call, in the order hot, own, self-stock.
            return new List<ITabItemStockNotification>()
            {
                plateHot, ownPlate, selfStockPlate
            };
        }

        private void Chart_OnClick(DailyLimitStareChartToolTipModel e)
        {
            // A null entry is stored as-is and forwards null code and name, which clears the
            // selected plate tab.
            this.limitStareChart = e;
            Chart_OnClick(e?.SecCode, e?.SecName);
        }

        private void Chart_OnClick(string secCode, string secName)
        {
            // Only the own and self-stock tabs react; in any other state the pick is ignored.
            // Example: with SELF active and an empty name, selfStockPlate is cleared rather than
            // loaded.
            switch (_tabItemState)
            {
                case TabItemState.OWN:
                    if (string.IsNullOrEmpty(secCode) || string.IsNullOrEmpty(secName))
                    {
                        ownPlate.ClearupDatasource();
                        return;
                    }
                    ownPlate.LoadData(new SecQuote { sDtSecCode = secCode, sSecName = secName });
                    break;

                case TabItemState.SELF:
                    if (string.IsNullOrEmpty(secCode) || string.IsNullOrEmpty(secName))
                    { selfStockPlate.ClearUp(); return; }
                    selfStockPlate.LoadData(new SecQuote { sDtSecCode = secCode, sSecName = secName });
                    break;
            }
        }

        public void InitData()
        {
            this.transactionDetail.InitData();
        }

        private void OnTransactionDetailSelectedEvt(MonitorItem e)
        {
            // A row picked in the transaction list is highlighted in the chart and becomes the
            // stored stock before being sent to the plate tab.
            this.dailyLimitStareChart.SetSelected(e);
            this.limitStareChart = new DailyLimitStareChartToolTipModel(e?.sDtSecCode, e?.sSecName, string.Empty, DateTime.MinValue);
            Chart_OnClick(e?.sDtSecCode, e?.sSecName);
        }

        private void ImgPlayPause_Click(object sender, RoutedEventArgs e)
        {
            // The icon key doubles as the running state; Instance_OnStartOrPauseChange sets the
            // same two keys, so both paths must keep using identical strings.
            if (imgPlayPause.ResourceKey == "IMG_TradingDetail_Play")
            {
                imgPlayPause.ResourceKey = "IMG_TradingDetail_Suspend";
                transactionDetail.SetStartOrPause(false);
            }
            else
            {
                imgPlayPause.ResourceKey = "IMG_TradingDetail_Play";
                transactionDetail.SetStartOrPause(true);
            }
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems?.Count > 0)
            {
                if (!(e.AddedItems[0] is TabItem tabItem)) return;

                // Play/pause and the settings canvas belong only to the tab whose header text is
                // 交易明细, so changing that header in XAML hides them.
                if (tabItem.Header is string s && s=="交易明细")
                {
                    imgPlayPause.Visibility = Visibility.Visible;
                    this.configCanvas.Visibility = Visibility.Visible;
                    transactionDetail.TabControlSelectedChanged();

                }
                else
                {
                    imgPlayPause.Visibility = Visibility.Collapsed;
                    this.configCanvas.Visibility = Visibility.Collapsed;
                }



                // Checked apart from the header test, so any tab whose content is a
                // CallAuctionLimitGrid reloads when selected.
                if (tabItem.Content is CallAuctionLimitGrid callAuctionLimitGrid)
                {
                    callAuctionLimitGrid.LoadData(false);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Single detail window, created on demand by GetStareWindow and set to null again when it
        /// closes.
        /// </summary>
        StareDetailWindow stareDetail;
        private void StareWindow_Click(object sender, RoutedEventArgs e)
        {
            // The detail window opens on the same tab index as the left tab control.
            int selectedIndex = this.tabCtrlLeft.SelectedIndex;
            var stareWnd = GetStareWindow();
            stareWnd.SelectedIndex = selectedIndex;
            // Handlers are removed first because the same window instance is reused on every click
            // while it stays open.
            stareWnd.Closed -= StareDetail_Closed;
            stareWnd.OnSelectionChanged -= OnStareDetailSelectedEvt;
            stareWnd.Closed += StareDetail_Closed;
            stareWnd.OnSelectionChanged += OnStareDetailSelectedEvt;
            stareWnd.Show();
        }

        private void OnStareDetailSelectedEvt(MonitorItem e1)
        {
            this.dailyLimitStareChart.SetSelected(e1);
            this.limitStareChart = new DailyLimitStareChartToolTipModel(e1?.sDtSecCode, e1?.sSecName, string.Empty, DateTime.MinValue);
            Chart_OnClick(e1?.sDtSecCode, e1?.sSecName);
        }

        private void StareDetail_Closed(object sender, EventArgs e)
        {
            // Hands focus back to the owner window, then drops the reference so the next click
            // creates a new window.
            stareDetail?.Owner?.Activate();
            stareDetail = null;
        }

        private StareDetailWindow GetStareWindow()
        {
            if (stareDetail == null)
            {
                stareDetail = new StareDetailWindow();
                // Owned by the main window, so it stays above that window and closes with it.
                stareDetail.Owner = WindowControler.MainWindow;
            }
            return stareDetail;
        }

        private void Instance_OnStartOrPauseChange(int cell)
        {
            // Any value other than 1, zero or negative included, shows the play icon.
            if (cell == 1)
            {

                imgPlayPause.ResourceKey = "IMG_TradingDetail_Suspend";
            }
            else
            {
                imgPlayPause.ResourceKey = "IMG_TradingDetail_Play";
            }
        }

        private void btnConfig_Click(object sender, RoutedEventArgs e)
        {
            Window dayInfoo = new TransactionSettingWindow();

            // p is the button's offset inside the panel and q the panel's screen origin, so their
            // sum is the button's screen position. Example: panel origin (100, 200) and button
            // offset 400 give Left 283 and Top 250.
            Point p = this.btnConfig.TranslatePoint(new Point(0.0, 0.0), this);
            Point q = this.PointToScreen(new Point(0.0, 0.0));
            dayInfoo.Left = q.X + p.X - 217.0;
            dayInfoo.Top = 50.0 + q.Y;
            dayInfoo.Show();
        }

        /// <summary>
        /// Cross-linked messages are ignored by this panel.
        /// </summary>
        public override void OnCrosslinkedMsg(IMessage msg) { }

        #region IAdvertisingInfo
        public bool EnableShowAdvertising { get; set; } = true;

        /// <summary>
        /// Set to a fixed key in the constructor and sent as Key whenever the ad slot is reported
        /// visible.
        /// </summary>
        public string AdvisorId { get; set; }

        /// <summary>
        /// 获取广告位是否显示
        /// </summary>
        public bool AdvertisingVisible { get => this.advertising.Visibility == Visibility.Visible; }

        public GenericRoutedEventHandler<AdvertisingArgs> OnAdvertisingVisibleChanged { get; set; }

        protected override void OnModuleActived(RoutedEventArgs e)
        {
            base.OnModuleActived(e);
            // Re-syncs the ad slot and description canvas with the window's setting each time the
            // module is activated.
            AdvertisingVisibleUpdate();
        }

        /// <summary>
        /// 隐藏广告位时也需要先写入配置
        /// </summary>
        private void AdvertisingVisibleUpdate()
        {
            // Nothing changes unless the window for this SingletonID implements IWindowInfo. The
            // description canvas and the ad slot alternate, and only the visible case sends the
            // advisor key.
            if (WindowControler.GetWindow(this.SingletonID) is IWindowInfo windowInfo)
            {
                if (windowInfo.AdvertisingVisible)
                {
                    this.ZTDescCanvas.Visibility = Visibility.Collapsed;
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { Key = this.AdvisorId, IsVisible = true }));
                }
                else
                {
                    this.ZTDescCanvas.Visibility = Visibility.Visible;
                    OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { IsVisible = false }));
                }
            }
        }

        private void Advertising_Closed(object sender, GenericRoutedEventArgs<object> e)
        {
            // Sets the window's flag to true and reports the slot visible with the advisor key;
            // the event is raised even when no IWindowInfo window is found.
            if (WindowControler.GetWindow(this.SingletonID) is IWindowInfo windowInfo)
            {
                windowInfo.AdvertisingVisible = true;
            }
            OnAdvertisingVisibleChanged?.Invoke(this, new GenericRoutedEventArgs<AdvertisingArgs>(new AdvertisingArgs() { Key = this.AdvisorId, IsVisible = true }));
        }
        #endregion

        #region 首页全屏控制
        private void CallAuctionLimitGrid_OnFullStockScreenEvent(bool obj)
        {
            // True collapses the top row, the right column and the gray divider to zero and hides
            // the top chart and market tabs; false restores 2* height, 340 px width and the 1 px
            // divider.
            if (obj)
            {
                rowFirstDefinition.Height = new GridLength(0, GridUnitType.Pixel);
                rowSecondDefinition.Width = new GridLength(0, GridUnitType.Pixel);
                rdGrayWidth.Width = new GridLength(0, GridUnitType.Pixel);
                visbile(false);
            }
            else
            {
                rowFirstDefinition.Height = new GridLength(2, GridUnitType.Star);
                rowSecondDefinition.Width = new GridLength(340, GridUnitType.Pixel);
                rdGrayWidth.Width = new GridLength(1, GridUnitType.Pixel);
                visbile(true);
            }
        }

        void visbile(bool b)
        {
            if(b)
            {
                this.grd_topchart.Show();
                this.stockMarketTabControl.Show();
            }
            else
            {
                this.grd_topchart.Collapse();
                this.stockMarketTabControl.Collapse();
            }
        }
        #endregion

        private void AddHandler(ITabItemStockNotification tabItemStock)
        {
            // Detaching first means calling AddHandler twice on the same tab still leaves a single
            // subscription.
            tabItemStock.StockChanged -= StockMarketPanel_OnStockChanged;
            tabItemStock.StockChanged += StockMarketPanel_OnStockChanged;
        }
    }
}
