/*
 * Runs the self-selected stock panel: the stock grid, a plate panel, three K-line charts and three
 * news tabs (news, notices, research reports) that are loaded through
 * NewsViewModel.InitSelfDataHttp with the codes from the user's self-selected list. Selecting a
 * grid row stores the quote in the panel's fields and, while the panel is active, in the shared
 * DataCenterContext, then reloads the charts at idle priority; double-clicking crosslinks the
 * stock to the individual-share module. A five-minute DispatcherTimer refreshes whichever news tab
 * is selected; it starts on construction and activation and stops on deactivation, and the
 * _updating flag keeps ticks from overlapping. Full-screen toggles arrive through the MvvmLight
 * Messenger on a token built from the window name and SingletonID, so changing the id must move
 * that registration. Scrolling a news list to its end asks for a further page, counting 30 items
 * per page.
 */
namespace LANBENOR.Modules.SelfSelectedStock
{
    using LANBENOR.Model;
    using LANBENOR.Model.Enum;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Threading;
    using LANBENOR.DataCenter.Service;

    using LANBENOR.ControlsLibrary;
    using LANBENOR.DataCenter;
    using LANBENOR.Model.ComponetModel;
    using LANBENOR.Utility;

    using LANBENOR.Core;
    using GalaSoft.MvvmLight.Messaging;

    /// <summary>
    /// 自选股主体面板
    /// </summary>
    public partial class MainPanel : AIModuleBase
    {
        #region Fields

        /// <summary>
        /// 个股资讯的刷新timer
        /// </summary>
        private DispatcherTimer _infoTimer;

        /// <summary>
        /// 用于确保刷新动作不重叠
        /// </summary>
        private int _updating;

        /// <summary>
        /// Detail window for news items, created lazily by GetWindow and set back to null when it
        /// closes, so the next news click builds a fresh window.
        /// </summary>
        private CareDetailWindowNew mCareDetailWindow;

        #endregion

        #region constructor&destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MainPanel"/> class.
        /// </summary>
        /// <param name="moduleId">
        /// The module id.
        /// </param>
        public MainPanel(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            InitializeComponent();
            // Loads page 1 of the general news tab with the Init update type before the refresh
            // timer is started below.
            Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                this.GetSelfCodes(), 
                this.newsListOne, 
                this.newsListOne.Dispatcher, 
                1, 
                News_Type.NewsAll, 
                NewsUpdateType.Init);

            this.StartTimer();

            // Closing hides the plate panel, and activation and deactivation start and stop the
            // news timer, so only an active panel refreshes.
            this.ModuleClosing += this.StockManager_ModuleClosing;
            this.ModuleActived += this.MainPanel_Actived;
            this.ModuleDeactived += this.MainPanel_DeActived;

            // Removing each handler before adding it leaves exactly one subscription even if the
            // same handler was already attached.
            this.stockGrid.DoubleClicked -= this.PanelTable_DoubleClicked;
            this.stockGrid.DoubleClicked += this.PanelTable_DoubleClicked;
            this.stockGrid.Selected -= this.PanelTable_Selected;
            this.stockGrid.Selected += this.PanelTable_Selected;

            this.stockGrid.ItemPlateSameColumnClick -= this.PlateWithColum_Click;
            this.stockGrid.ItemPlateSameColumnClick += this.PlateWithColum_Click;
            this.platePanel.Selected -= this.PlateWithColum_Selected;
            this.platePanel.Selected += this.PlateWithColum_Selected;
            // The base setter is called directly, and the token built from the resulting
            // SingletonID is registered once just below; the overridden SetSingletonID later moves
            // this registration when the id changes.
            base.SetSingletonID(windowId);
            string actionId = string.Format("ActionFullScreenOrRecovery {0} {1}", AppHelper.WINDOWNAME_SelfChoiceStock, this.SingletonID);
            // The token has the form "ActionFullScreenOrRecovery {window name} {SingletonID}", so
            // only messages sent for this window name and this id reach the panel.
            Messenger.Default.Register<bool>(this, actionId, this.ActionFullScreenOrRecovery);
            //加载F10默认字段设置
            LazySingleton<StockNoteManager>.Instance.InitGridConfig();
            Loaded += SelfSelectedStock_Loaded;
        }

        /// <summary>
        /// Expands the info tab control once the panel is both loaded and visible, then detaches
        /// itself; if Loaded fires while the panel is hidden, the handler stays attached and tries
        /// again on the next Loaded.
        /// </summary>
        void SelfSelectedStock_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsVisible && IsLoaded)
            {
                this.Loaded -= SelfSelectedStock_Loaded;
                this.infoTabControl.Expand();
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 更新当前窗体的SingletonID
        /// </summary>
        /// <param name="singletonId"></param>
        public override void SetSingletonID(string singletonId)
        {
            // Same id: the current registration already uses the right token, so nothing is done.
            if (singletonId == this.SingletonID)
            {
                return;
            }
            // The old token must be unregistered before the base setter changes SingletonID,
            // because the token text is built from the current SingletonID; otherwise messages for
            // the old id would still reach this panel.
            string actionId = string.Format("ActionFullScreenOrRecovery {0} {1}", AppHelper.WINDOWNAME_SelfChoiceStock, this.SingletonID);
            Messenger.Default.Unregister<bool>(this, actionId, this.ActionFullScreenOrRecovery);
            base.SetSingletonID(singletonId);
            actionId = string.Format("ActionFullScreenOrRecovery {0} {1}", AppHelper.WINDOWNAME_SelfChoiceStock, this.SingletonID);
            Messenger.Default.Register<bool>(this, actionId, this.ActionFullScreenOrRecovery);
        }
        #endregion

        #region Private Methods

        #region actions for UI

        /// <summary>
        /// Stopping also detaches the Tick handler, so a deactivated panel makes no news requests
        /// until MainPanel_Actived starts the timer again.
        /// </summary>
        private void MainPanel_DeActived(object sender, RoutedEventArgs e)
        {
            this.StopTimer();
        }

        private void MainPanel_Actived(object sender, RoutedEventArgs e)
        {
            this.StartTimer();
        }
        #endregion--

        /// <summary>
        /// Takes the current quote, stock list and group guid from the plate panel; unlike grid
        /// selection, this does not publish to DataCenterContext.
        /// </summary>
        private void PlateWithColum_Selected(object sender, QuoteEventArgs e)
        {
            this.mQuote = e.QuoteSnapshot;
            this.mQuotes = e.StockList;
            this.SelfGroupGuid = this.platePanel?.SelfGroupGuid;
        }

        private void StockManager_ModuleClosing(object sender, RoutedEventArgs e)
        {
            // Only a visible plate panel is closed; a hidden one is left as is.
            if (this.platePanel.Visibility == Visibility.Visible)
            {
                this.platePanel.ClosePlateWithColum();
            }
        }

        #region event handlers
        /// <summary>
        /// Toggles the side column purely from its current width: a width above 0 collapses it to 0
        /// pixels, otherwise it is restored to 3* with a minimum of 325. MinWidth must change with
        /// Width, or a collapsed column would still be held at 325 pixels.
        /// </summary>
        private void ActionFullScreenOrRecovery(bool param)
        {
            if (this.sidePanelColumn.Width.Value > 0)
            {
                this.sidePanelColumn.Width = new GridLength(0, GridUnitType.Pixel);
                this.sidePanelColumn.MinWidth = 0;
            }
            else
            {
                this.sidePanelColumn.Width = new GridLength(3, GridUnitType.Star);
                this.sidePanelColumn.MinWidth = 325;
            }
        }

        private void PanelTable_DoubleClicked(object sender, QuoteEventArgs e)
        {
            // The message carries the double-clicked snapshot and the grid's current group guid;
            // Tag gets the tab header only when the selected tab is the StrHeaderMyStock tab, and
            // null otherwise.
            var msg = new MMsgContent(e.QuoteSnapshot, SenderType.Stock, null, this.stockGrid.CurrentSelectedGroupGuid);

            var item = this.stockGrid.groupTabControl.SelectedItem as AiTabItem;
            if (item != null)
            {
                msg.Tag = item.Header.Equals(AppHelper.StrHeaderMyStock) ? item.Header : null;
            }

            // Sends the stock to the IndividualShare module through the crosslink manager.
            Singleton<CrosslinkManager>.Instance.Send(this, ModuleIdEnum.IndividualShare, msg, true, null);
        }

        /// <summary>
        /// 股票列表选中行的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelTable_Selected(object sender, QuoteEventArgs e)
        {
            // Without a quote there is nothing to select, so the fields and shared context keep
            // their previous values.
            if (e == null || e.QuoteSnapshot == null)
            {
                return;
            }
            
            //快照股票
            if (e.QuoteSnapshot.Snapshot == null)
            {
                //初始化公司阅读界面请求不到快照问题
                var quote = QuoteCore.GetQuote(e.QuoteSnapshot.SecCode);
                // A row without a snapshot is filled from QuoteCore by its security code; if
                // QuoteCore has none, the whole selection is ignored and nothing below runs.
                if (quote != null)
                {
                    e.QuoteSnapshot.Snapshot = quote;
                }
                else
                {
                    return;
                }
            }
            
            //更新列表行情
            OwnPlate.UpdateOwnPlate(e, false);
            // The panel's own copy of the selection is always updated, whether or not the panel is
            // active.
            this.mQuote = e.QuoteSnapshot;
            this.mQuotes = e.StockList;
            this.SelfGroupGuid = this.stockGrid.CurrentSelectedGroupGuid;
            // Only the active panel writes the shared DataCenterContext selection, so a panel in
            // the background does not overwrite the selection another module is showing.
            if (this.IsActived)
            {
                DataCenterContext.Quote = e.QuoteSnapshot;
                DataCenterContext.Quotes = e.StockList;
                DataCenterContext.SelfGroupGuid = this.stockGrid.CurrentSelectedGroupGuid;
            }

            //阅读界面股票 重置
            if (e.StockList == null)
            {
                // A selection without a stock list clears the current quote just set above, both
                // locally and in DataCenterContext; mQuotes and SelfGroupGuid keep their new
                // values.
                this.mQuote = null;
                DataCenterContext.Quote = null;
            }

            // Chart loading is queued at ApplicationIdle priority so it runs after pending input
            // and layout work, and it is skipped when there is no stock list.
            this.Dispatcher.BeginInvoke(
                DispatcherPriority.ApplicationIdle,
                new Action(
                    () =>
                        {
                            if (e.StockList != null)
                            {
                                this.ShowReadingPageStockMode(Visibility.Visible, e.QuoteSnapshot);
                            }
                        }));
        }

        /// <summary>
        /// 打開內容關聯的鏡像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlateWithColum_Click(object sender, EventArgs e)
        {
            // The plate panel is given this panel as its owner before it is made visible.
            this.platePanel.SetValue(PlateWithColumn.OwnerPanelProperty, this);
            this.platePanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Visible sizes the row named "Cp" to 1* and shows the main chart; any other value sizes
        /// the "ShareHolder" row to Auto and collapses it. Rows are found by Name, so a row missing
        /// from the layout only skips its height change. With a stock, the three charts then load
        /// its snapshot and the quote row is sized by stock type.
        /// </summary>
        private void ShowReadingPageStockMode(Visibility visibility, MQuote stock)
        {
            if (visibility == Visibility.Visible)
            {
                var rowdf = this.rootGrid.RowDefinitions.FirstOrDefault(it => it.Name == "Cp");
                if (rowdf != null)
                {
                    rowdf.Height = new GridLength(1.0, GridUnitType.Star);
                }
                this.mainKLineChart.Visibility = Visibility.Visible;
            }
            else
            {
                var rowdfShareHolder = this.rootGrid.RowDefinitions.FirstOrDefault(it => it.Name == "ShareHolder");
                if (rowdfShareHolder != null)
                {
                    rowdfShareHolder.Height = new GridLength(1.0, GridUnitType.Auto);
                }
                this.mainKLineChart.Visibility = Visibility.Collapsed;
            }

            if (stock != null)
            {
                // The charts load the selected stock: day bars below the list, week bars and
                // 5-minute bars beside it.
                this.mainKLineChart.LineType = E_K_LINE_TYPE.E_KLT_DAY;
                this.mainKLineChart.BaseStockInfo = stock.Snapshot;
                this.sideKLineChart.LineType = E_K_LINE_TYPE.E_KLT_WEEK;
                this.sideKLineChart.BaseStockInfo = stock.Snapshot;
                this.minuteKLineChart.LineType = E_K_LINE_TYPE.E_KLT_5_MIN;
                this.minuteKLineChart.BaseStockInfo = stock.Snapshot;
                // Stock types 1 and 7 want a quote row height of 0, all others 1, and the row and
                // side chart are only changed when the current height differs. Example: type 7
                // with the row at 1* sets it to 0 pixels and collapses the side chart; type 3 with
                // the row already at 1 changes nothing, including the side chart.
                if (!Equals(this.quoteRow.Height.Value, (stock?.StockType).Equals(1) || (stock?.StockType).Equals(7) ? 0.0 : 1.0))
                {
                    if ((stock?.StockType).Equals(1) || (stock?.StockType).Equals(7))
                    {
                        this.quoteRow.Height = new GridLength(0, GridUnitType.Pixel);
                    }
                    else
                    {
                        this.quoteRow.Height = new GridLength(1, GridUnitType.Star);
                    }

                    this.sideKLineChart.Visibility = (stock?.StockType).Equals(1) || (stock?.StockType).Equals(7)
                                                    ? Visibility.Collapsed
                                                    : Visibility.Visible;
                }
            }
        }

        private void ConcealableTabControl_Expanded(object sender, GenericRoutedEventArgs<ExpandInfo> e)
        {
            var type = e.Value.Type;
        }

        /// <summary>
        /// Collects sDtSecCode from each entry of the self-selected stock data in list order,
        /// keeping only the first of any duplicates; returns an empty list when that data or its
        /// list is null.
        /// </summary>
        private List<string> GetSelfCodes()
        {
            List<string> codes = new List<string>();
            DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vProSecInfo?.ForEach(it =>
            {
                if (!codes.Exists(p => p == it.sDtSecCode))
                {
                    codes.Add(it.sDtSecCode);
                }
            });
            return codes;
        }
   

        /// <summary>
        /// While a request is running for this list, further scroll events are ignored. Lists with
        /// fewer than 30 items request nothing.
        /// </summary>
        private void OnPendingStockListScrolling(object sender, GenericRoutedEventArgs<object> e)
        {
            if (this.newsListOne.IsLoadingData)
            {
                return;
            }

            int pageIndex = 1;
            if (this.newsListOne.DataSource?.Count >= 30)
            {
                // curPages counts full 30-item pages and lastPages is the Pages value of the last
                // item. Example: 60 items with last Pages 2 gives 3 > 2, so page 2; 60 items with
                // last Pages 3 gives page 3; 65 items with last Pages 3 gives page 3 plus 1 for
                // the remainder, so page 4.
                var curPages = this.newsListOne.DataSource.Count / 30;
                bool curHasRem = this.newsListOne.DataSource.Count % 30 > 0;
                var lastPages = 0;
                if (this.newsListOne.DataSource.LastOrDefault() != null)
                {
                    lastPages = this.newsListOne.DataSource.LastOrDefault().Pages;
                }

                if (curPages + 1 > lastPages)
                {
                    pageIndex = curPages;
                }
                else
                {
                    pageIndex = curPages + 1;
                    if (curHasRem)
                    {
                        pageIndex++;
                    }
                }

                // The loading flag is set before the request, so scroll events return early at the
                // top until the flag is cleared again.
                this.newsListOne.IsLoadingData = true;
                Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                    this.GetSelfCodes(), 
                    this.newsListOne, 
                    this.newsListOne.Dispatcher, 
                    pageIndex, 
                    News_Type.NewsAll, 
                    NewsUpdateType.LoadMore);
            }
        }

        /// <summary>
        /// Same paging as the news list, applied to the notice list and requesting
        /// News_Type.Notice.
        /// </summary>
        private void OnPendingReportListScrolling(object sender, GenericRoutedEventArgs<object> e)
        {
            if (this.newsListTwo.IsLoadingData)
            {
                return;
            }

            var pageIndex = 1;
            if (this.newsListTwo.DataSource?.Count >= 30)
            {
                var curPages = this.newsListTwo.DataSource.Count / 30;
                bool curHasRem = this.newsListTwo.DataSource.Count % 30 > 0;
                var lastPages = 0;
                if (this.newsListTwo.DataSource.LastOrDefault() != null)
                {
                    lastPages = this.newsListTwo.DataSource.LastOrDefault().Pages;
                }

                if (curPages + 1 > lastPages)
                {
                    pageIndex = curPages;
                }
                else
                {
                    pageIndex = curPages + 1;
                    if (curHasRem)
                    {
                        pageIndex++;
                    }
                }

                this.newsListTwo.IsLoadingData = true;
                Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                    this.GetSelfCodes(), 
                    this.newsListTwo, 
                    this.newsListTwo.Dispatcher, 
                    pageIndex, 
                    News_Type.Notice, 
                    NewsUpdateType.LoadMore);
            }
        }

        /// <summary>
        /// Same paging as the news list, applied to the research report list and requesting
        /// News_Type.ResearchReport.
        /// </summary>
        private void OnPendingResearchReportListScrolling(object sender, GenericRoutedEventArgs<object> e)
        {
            if (this.newsListThree.IsLoadingData)
            {
                return;
            }

            var pageIndex = 1;
            if (this.newsListThree.DataSource?.Count >= 30)
            {
                var curPages = this.newsListThree.DataSource.Count / 30;
                bool curHasRem = this.newsListThree.DataSource.Count % 30 > 0;
                var lastPages = 0;
                if (this.newsListThree.DataSource.LastOrDefault() != null)
                {
                    lastPages = this.newsListThree.DataSource.LastOrDefault().Pages;
                }

                if (curPages + 1 > lastPages)
                {
                    pageIndex = curPages;
                }
                else
                {
                    pageIndex = curPages + 1;
                    if (curHasRem)
                    {
                        pageIndex++;
                    }
                }

                this.newsListThree.IsLoadingData = true;
                Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                    this.GetSelfCodes(), 
                    this.newsListThree, 
                    this.newsListThree.Dispatcher, 
                    pageIndex, 
                    News_Type.ResearchReport, 
                    NewsUpdateType.LoadMore);
            }
        }

        /// <summary>
        /// When a news tab is selected, page 1 of that tab's list is reloaded with the Init update
        /// type. Headers are compared as strings against the AppHelper constants, so a non-string
        /// or unknown header does nothing.
        /// </summary>
        private void ToggleButton_Checked(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                var tabitem = e.AddedItems[0] as TabItem;
                if (tabitem == null)
                {
                    return;
                }

                var header = tabitem.Header;
                if (header != null)
                {
                    switch (header as string)
                    {
                        case AppHelper.HEADERNEWS:
                            {
                                Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                                    this.GetSelfCodes(), 
                                    this.newsListOne, 
                                    this.newsListOne.Dispatcher, 
                                    1, 
                                    News_Type.NewsAll, 
                                    NewsUpdateType.Init);
                                // Stopping and starting again restarts the five-minute countdown,
                                // so the first automatic refresh comes a full interval after this
                                // manual load.
                                this.StopTimer();
                                this.StartTimer();
                                break;
                            }
                        
                        case AppHelper.HEADERNOTICE:
                            {
                                Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                                    this.GetSelfCodes(), 
                                    this.newsListTwo, 
                                    this.newsListTwo.Dispatcher, 
                                    1, 
                                    News_Type.Notice, 
                                    NewsUpdateType.Init);
                                this.StopTimer();
                                this.StartTimer();
                                break;
                            }

                        case AppHelper.HEADERRESEARCHREPORT:
                            {
                                Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                                    this.GetSelfCodes(), 
                                    this.newsListThree, 
                                    this.newsListThree.Dispatcher, 
                                    1, 
                                    News_Type.ResearchReport, 
                                    NewsUpdateType.Init);
                                this.StopTimer();
                                this.StartTimer();
                                break;
                            }

                    }
                }
            }
        }

        /// <summary>
        /// The timer is created only once, at Background priority with a five-minute interval. Its
        /// Tick handler is removed before it is added, so repeated starts leave exactly one
        /// handler, which StopTimer removes again.
        /// </summary>
        private void StartTimer()
        {
            if (this._infoTimer == null)
            {
                this._infoTimer = new DispatcherTimer(DispatcherPriority.Background);
                this._infoTimer.Interval = TimeSpan.FromMinutes(5);
            }

            this._infoTimer.Tick -= this.InfoTimerTickHandle;
            this._infoTimer.Tick += this.InfoTimerTickHandle;

            this._infoTimer.Start();
        }

        /// <summary>
        /// A nonzero _updating means a refresh is still running, so the tick is skipped.
        /// CompareExchange claims the flag only if it is still 0, and the finally block resets it
        /// even when the refresh throws; errors are logged and not rethrown.
        /// </summary>
        private void InfoTimerTickHandle(object sender, EventArgs e)
        {
            if (this._updating > 0)
            {
                return;
            }

            if (Interlocked.CompareExchange(ref this._updating, 1, 0) == 0)
            {
                try
                {
                    this.InfoTimerTickHandler();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    Interlocked.Exchange(ref this._updating, 0);
                }
            }
        }

        private void InfoTimerTickHandler()
        {
            // A tick that arrives after the timer was stopped does nothing.
            if (!this._infoTimer.IsEnabled)
            {
                return;
            }

            // The codes are read once per tick and shared by every tab refreshed below, each
            // asking for page 1 with the AutoRefresh update type.
            var codes = this.GetSelfCodes();
            if (newsTabOne.IsSelected)
            {
                Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                    codes, 
                    this.newsListOne, 
                    this.newsListOne.Dispatcher, 
                    1, 
                    News_Type.NewsAll, 
                    NewsUpdateType.AutoRefresh);
            }

            if (newsTabTwo.IsSelected)
            {
                Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                    codes, 
                    this.newsListTwo, 
                    this.newsListTwo.Dispatcher, 
                    1, 
                    News_Type.Notice, 
                    NewsUpdateType.AutoRefresh);
            }

            if (newsTabThree.IsSelected)
            {
                Singleton<NewsViewModel>.Instance.InitSelfDataHttp(
                    codes, 
                    this.newsListThree, 
                    this.newsListTwo.Dispatcher, 
                    1, 
                    News_Type.ResearchReport, 
                    NewsUpdateType.AutoRefresh);
            }
        }

        /// <summary>
        /// Does nothing when the timer has not been created yet; otherwise stops it and removes its
        /// Tick handler.
        /// </summary>
        public void StopTimer()
        {
            this._infoTimer?.Stop();
            if (this._infoTimer != null)
            {
                this._infoTimer.Tick -= this.InfoTimerTickHandle;
            }
        }

        /// <summary>
        /// Opens the clicked news item in the detail window. The URL prefix comes from the list's
        /// module type, and the item's 1-based position in the list, found by sNewsID, becomes a
        /// page number and a position within that page.
        /// </summary>
        private void News_NewsListSelected(object sender, GenericRoutedEventArgs<MNews> e)
        {
            if (e.Value == null)
            {
                return;
            }

            var newslist = sender as LANBENOR.ControlsLibrary.NewsList;
            if (newslist == null)
            {
                return;
            }

            var headerurl = string.Empty;
            var totalurl = string.Empty;
            var page = 0;
            var itempos = 0;

            switch (newslist.ModuleType)
            {
                case ModuleTypeEnum.Announcement:
                case ModuleTypeEnum.AdviseAlert:
                    totalurl = AppHelper.NOTICEURLPrefix;
                    break;
                case ModuleTypeEnum.Information:
                case ModuleTypeEnum.RelatedInformation:
                    totalurl = AppHelper.NEWSURLPrefix;
                    break;
                case ModuleTypeEnum.Research:
                case ModuleTypeEnum.ResearchReport:
                    totalurl = AppHelper.RESEARCHREPROTURLPrefix;
                    break;
                default:
                    totalurl = string.Empty;
                    break;
            }

            var newsIndex = newslist.DataSource.ToList().FindIndex(p => p.News.sNewsID == e.Value.News.sNewsID);
            newsIndex++;

            // Only the Announcement, Information and Research list types put the stock code into
            // the URL; the others leave it empty.
            switch (newslist.ModuleType)
            {
                case ModuleTypeEnum.Announcement:
                case ModuleTypeEnum.Information:
                case ModuleTypeEnum.Research:
                    headerurl = ComponetConvert.GetStockCode(newslist.StockCode);
                    break;
                default:
                    break;
            }

            //page
            if (newsIndex % 30 == 0)
            {
                page = (newsIndex / 30);
            }
            else
            {
                page = (newsIndex / 30) + 1;
            }

            itempos = newsIndex - (page - 1) * 30 - 1;
            var webSite = Singleton<ServerConfigHandler>.Instance.DefaultWebSiteServer;
            // The fragment passes the stock code, URL prefix, page, news id and item position,
            // separated by commas, to the readinfo page on the default web site server.
            var UrlStr = string.Format("{0}/wzf10/readinfo.html#{1},{2},{3},{4},{5}", webSite, headerurl, totalurl, page, e.Value.News.sNewsID, itempos);
            var window = this.GetWindow();
            // A closed WPF window cannot be shown again, so its Closed event clears the cached
            // reference and GetWindow creates a new window next time.
            window.Closed += MCareDetailWindow_Closed;
            window.SetAdvisorUrl(UrlStr);
            window.Show();
        }

        private void MCareDetailWindow_Closed(object sender, EventArgs e)
        {
            this.mCareDetailWindow = null;
        }
        #endregion--

        /// <summary>
        /// get detailwindow.
        /// </summary>
        public CareDetailWindowNew GetWindow()
        {
            // Creates the detail window on first use and gives it the application's main window as
            // owner; later calls return the same instance until it is closed.
            if (this.mCareDetailWindow == null)
            {
                this.mCareDetailWindow = new CareDetailWindowNew();
                this.mCareDetailWindow.Owner = System.Windows.Application.Current.MainWindow;
            }

            return mCareDetailWindow;
        }
        #region handlers

        /// <summary>
        /// When the property turns false while the panel is visible, the grid's current quote, list
        /// and group guid are copied into the panel and into DataCenterContext. Unlike row
        /// selection, this publishes whether or not the panel is active; true and non-bool values
        /// do nothing.
        /// </summary>
        private void OnShowCp_pvChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is bool)
            {
                var state = (bool)e.NewValue;
                if (!state && this.IsVisible)
                {
                    this.mQuote = this.stockGrid.Quote;
                    this.mQuotes = this.stockGrid.Quotes;
                    this.SelfGroupGuid = this.stockGrid.CurrentSelectedGroupGuid;

                    DataCenterContext.Quote = this.stockGrid.Quote;
                    DataCenterContext.Quotes = this.stockGrid.Quotes;
                    DataCenterContext.SelfGroupGuid = this.SelfGroupGuid;
                }
            }
        }

        /// <summary>
        /// Handles crosslink messages sent to this module. An MMsgContent is passed on to the stock
        /// grid, and any other message content is ignored by the switch.
        /// </summary>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            Dictionary<int, string> dic = msg.MsgContent as Dictionary<int, string>;
            if (dic != null)
            {
                MessageBox.Show(dic.ToString());
            }

            switch (msg.MsgContent)
            {
                case MMsgContent mMsgContent:
                    {
                        if (mMsgContent != null)
                        {
                            this.stockGrid.OnResponseMsg(mMsgContent);
                        }

                        break;
                    }
            }
        }
        #endregion
        #endregion
    }
}
