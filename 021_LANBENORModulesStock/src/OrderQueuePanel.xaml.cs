/*
 * User control that shows the Level-2 buy and sell order queues for one security, using an
 * OrderQueueViewModel and a QuoteViewModel looked up by SingletonID in SingletonManager. SetData
 * picks the data path by market. For the 上海市场 market it stops the view model's timer and feeds
 * quotes taken from the QuoteViewModel's snapshot updates; for other markets it passes the MQuote
 * to the view model. The view model raises SourceInited per side, and InitQueue then copies that
 * side's gear list into QueueGrid children on the UI thread. Every lookup goes through
 * SingletonID, so it needs its value before the panel loads or receives data.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// OrderQueuePanel.xaml 的交互逻辑
    /// </summary>
    public partial class OrderQueuePanel : UserControl, ISingleton
    {
        private static readonly object lockObject = new object();
        /// <summary>
        /// Invoked when the TextBlock wired to the mouse-down handler below is clicked; when null,
        /// the click does nothing.
        /// </summary>
        public Action ThousandAction;
        public OrderQueuePanel()
        {
            InitializeComponent();

            // Removing before adding keeps exactly one Loaded handler on this instance.
            this.Loaded -= OrderQueuePanel_Loaded;
            this.Loaded += OrderQueuePanel_Loaded;
        }

        private void OrderQueuePanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Setup runs only on the first Loaded, because Loaded fires again each time the
            // control re-enters the visual tree.
            if (_isFirstLoad)
            {
                InitViewModel();

                SingletonManager<QuoteViewModel>.Instance(SingletonID).QuoteInited -= QuoteInited;
                SingletonManager<QuoteViewModel>.Instance(SingletonID).QuoteInited += QuoteInited;
                
                _isFirstLoad = false;
            }
        }
        #region ISingleton成员

        public string SingletonID { get; set; }

        /// <summary>
        /// Creates the view model once and hooks SourceInited. Later calls do nothing, so InitQueue
        /// is never attached twice.
        /// </summary>
        private void InitViewModel()
        {
            if (viewModel == null)
            {
                viewModel = SingletonManager<OrderQueueViewModel>.Instance(SingletonID);
                viewModel.SourceInited += InitQueue;

            }
        }

        /// <summary>
        /// 用于页面切换重置singletonID
        /// </summary>
        /// <param name="singletonId"></param>
        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID)
                return;

            //第一次单例不必替换，从头创建
            if (_isFirstLoad == false)
            {
                SingletonManager<QuoteViewModel>.Replace(SingletonID, singletonId);
                SingletonManager<OrderQueueViewModel>.Replace(SingletonID, singletonId);
            }

            SingletonID = singletonId;
        }

        #endregion

        /// <summary>
        /// Each QuoteInited clears the queues and copies the QuoteViewModel's PreClosePrice into
        /// the view model.
        /// </summary>
        private void QuoteInited()
        {
            if (viewModel != null)
            {
                viewModel?.Clear();
                viewModel.PreClosePrice = SingletonManager<QuoteViewModel>.Instance(SingletonID).PreClosePrice;
            }
        }

        private void UnSubscribeQuoteUpdated()
        {
            var viewmodel = SingletonManager<QuoteViewModel>.Instance(SingletonID);
            if (viewmodel != null)
                viewmodel.QuoteUpdated -= QuoteUpdated;
        }
        /// <summary>
        /// Unsubscribing first keeps a single QuoteUpdated handler even though both SetData and
        /// StartTimer subscribe.
        /// </summary>
        private void SubscribeQuoteUpdated()
        {
            var viewmodel = SingletonManager<QuoteViewModel>.Instance(SingletonID);
            if (viewmodel != null)
            {
                viewmodel.QuoteUpdated -= QuoteUpdated;
                viewmodel.QuoteUpdated += QuoteUpdated;
            }
        }
        /// <summary>
        /// 快照更新触发。
        /// </summary>
        private void QuoteUpdated()
        {
            // Builds a fresh SecQuote from the QuoteViewModel's last snapshot and keeps it in
            // _quote even if the checks below then return. Without a last snapshot the quote stays
            // empty and the panel's own Market is used.
            QuoteViewModel quoteVM = SingletonManager<QuoteViewModel>.Instance(SingletonID);
            if (quoteVM != null)
            {
                SecQuote quote = new SecQuote();
                var lastQuote = quoteVM._lastQuote;
                var marketType = this.Market;
                if (lastQuote != null)
                {
                    quote.SetValue(lastQuote);
                    marketType = ComponetConvert.GetMarketType(quote.SecCode);
                }

                this._quote = quote;

                //为了解决  Symbol's value may not be null.报错的问题
                if (quote?.SecCode != viewModel.SecStockCode)
                    return;

                // Only the 上海市场 market is fed from snapshots here; other markets return, since
                // SetData hands them to viewModel.SetData(MQuote).
                if (marketType != E_MARKET_TYPE.上海市场)
                    return;

                viewModel.SetData(quote);

                LoggerHelper.Logger.Debug($"[OrderQueuePanel]快照更新事件 SecCode :{quote?.sDtSecCode}; BidCount :{quote?.vBidOrderQueue?.Count};OfferCount :{quote?.vOfferOrderQueue?.Count};昨收价:{quote?.fClose}");
            }
        }

        private void InitQueue(QueueType queueType)
        {
            // BeginInvoke queues the work on the control's dispatcher, so the named elements are
            // touched on the UI thread whatever thread raised SourceInited.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                var marketType = ComponetConvert.GetMarketType(viewModel?.SecStockCode);
                var secType = ComponetConvert.GetSecType(viewModel?.SecStockCode);
                // Because && binds tighter than ||, this is true for the KC type, or for a CYB
                // code when IsEnableCYB is on. In those cases the totals are hidden and both
                // titles show the after-hours text while CheckInKCAfterTime holds; every other
                // case shows the totals with their usual titles.
                if (QuoteCore.IsKCType(marketType, secType, viewModel?.SecStockCode) || DataCenterContext.IsEnableCYB && QuoteCore.IsCYB(viewModel?.SecStockCode))
                {
                    if (Singleton<QuoteTimeManager>.Instance.CheckInKCAfterTime())
                    {
                        tb_TotalOfferMoney.Visibility = Visibility.Collapsed;
                        tb_TotalBidVol.Visibility = Visibility.Collapsed;
                        tb_TotalOfferMoney_Title.Text = tb_TotalBidVol_Title.Text = "盘后固定交易时段15:05-15:30";
                    }
                    else
                    {
                        tb_TotalOfferMoney.Visibility = Visibility.Visible;
                        tb_TotalBidVol.Visibility = Visibility.Visible;
                        tb_TotalOfferMoney_Title.Text = "吃掉当前所有卖单(拉涨停)需资金";
                        tb_TotalBidVol_Title.Text = "砸掉当前所有买单(砸跌停)需筹码";
                    }
                }
                else
                {
                    tb_TotalOfferMoney.Visibility = Visibility.Visible;
                    tb_TotalBidVol.Visibility = Visibility.Visible;
                    tb_TotalOfferMoney_Title.Text = "吃掉当前所有卖单(拉涨停)需资金";
                    tb_TotalBidVol_Title.Text = "砸掉当前所有买单(砸跌停)需筹码";
                }

                switch (queueType)
                {
                    case QueueType.Buy:
                        // The Buy side fills grid_right from AskList. All its rows are hidden
                        // first and only rows that receive an item are shown again, so a shorter
                        // list leaves no stale rows. Every child must be a QueueGrid, or Cast
                        // throws.
                        grid_right.Children.Cast<QueueGrid>().ToList().ForEach(x => x.Visibility = Visibility.Collapsed);
                        // The copy gives the loop a fixed list. Each item's position becomes its
                        // grid row; for example, the third item fills the QueueGrid in row 2.
                        List<QuoteL2GearModel> buylist = new List<QuoteL2GearModel>(viewModel.AskList);

                        foreach (QuoteL2GearModel item in buylist)
                        {
                            int index = buylist.IndexOf(item);
                            UpdateGrid(item, grid_right, index);
                        }
                        // The extra text block shows only for the 深圳市场 market with at least five
                        // entries; for example, four entries keep it collapsed.
                        if (Market == E_MARKET_TYPE.深圳市场 && buylist?.Count >= 5)
                        {
                            tb_right.Visibility = Visibility.Visible;
                        }
                        else
                            tb_right.Visibility = Visibility.Collapsed;
                        break;
                    case QueueType.Sell:
                        // Same steps as the Buy case, but the Sell side fills grid_left from
                        // BidList and toggles tb_left.
                        grid_left.Children.Cast<QueueGrid>().ToList().ForEach(x => x.Visibility = Visibility.Collapsed);
                        List<QuoteL2GearModel> selllist = new List<QuoteL2GearModel>(viewModel.BidList);
                        foreach (QuoteL2GearModel item in selllist)
                        {
                            int index = selllist.IndexOf(item);
                            UpdateGrid(item, grid_left, index);
                        }
                        if (Market == E_MARKET_TYPE.深圳市场 && selllist?.Count >= 5)
                        {
                            tb_left.Visibility = Visibility.Visible;
                        }
                        else
                            tb_left.Visibility = Visibility.Collapsed;
                        break;
                    default:
                        break;
                }
            }));
        }
        /// <summary>
        /// Gives the item to the first QueueGrid whose Grid.Row equals index and makes it visible;
        /// an index with no matching row changes nothing. _quote is passed along so the grid can
        /// color the price against the latest snapshot.
        /// </summary>
        private void UpdateGrid(QuoteL2GearModel item, Grid grid, int index)
        {
            foreach (QueueGrid grd in grid.Children.Cast<QueueGrid>())
            {
                if (Grid.GetRow(grd) == index)
                {
                    grd.SetData(item, _quote);
                    grd.Visibility = Visibility.Visible;
                    return;
                }
            }
        }
        #region ViewModel

        /// <summary>
        /// 买卖队列视图模型
        /// </summary>
        public OrderQueueViewModel viewModel { get; set; }

        /// <summary>
        /// Latest snapshot, set by QuoteUpdated and SetData and handed to each QueueGrid.
        /// </summary>
        SecQuote _quote;
        #endregion

        #region ISecurity 成员

        /// <summary>
        /// Code of the security last accepted by SetData, used to skip repeated calls for the same
        /// code.
        /// </summary>
        private string ProSecCode { get; set; }
        public void SetData(MQuote data)
        {
            LoggerHelper.Logger.Info("【OrderQueuePanel.SetData】:行情快照对象 " + data?.StockCode + "," + data?.StockName);
            // Calls repeating the current code, or carrying no code, are ignored. Showing the same
            // security again therefore only reloads after a different code has been set in
            // between.
            if (data?.SecCode == ProSecCode || string.IsNullOrEmpty(data?.SecCode))
                return;

            ProSecCode = data.SecCode;

            Market = ComponetConvert.GetMarketType(data.SecCode);
            if (Market == E_MARKET_TYPE.上海市场)
            {
                //上海市场切换本地数据，需先停止服务器下发快照数据,防止覆盖。
                viewModel?.StopTimer();

                //延时切换数据
                this.Dispatcher?.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                {

                    // This runs later at Background priority, so ProSecCode may have changed in
                    // the meantime. That is why the market is checked again from ProSecCode below.
                    QuoteViewModel quoteVM = SingletonManager<QuoteViewModel>.Instance(SingletonID);
                    if (quoteVM != null)
                    {

                        SecQuote quote = new SecQuote();
                        var lastQuote = quoteVM._lastQuote;
                        if (lastQuote != null)
                        {
                            quote.SetValue(lastQuote);
                        }
                        if (ComponetConvert.GetMarketType(ProSecCode) != E_MARKET_TYPE.上海市场)
                            return;
                        // The cached snapshot is used only when it belongs to ProSecCode.
                        // Otherwise the quote comes from QuoteCore.GetQuote, with data.Snapshot as
                        // the fallback when that returns null.
                        if (lastQuote == null || quote?.SecCode != ProSecCode)
                        {
                            var quoteEx = QuoteCore.GetQuote(data.SecCode, DataCenterContext.QuoteLevel,false);
                            quote = quoteEx ?? data.Snapshot;

                            if (quote == null)
                            {
                                LoggerHelper.Logger.Error(data.StockCode + "," + data.StockName + ":行情快照对象为空，无法执行页面切换证券操作！");
                                return;
                            }
                        }

                        _quote = quote;
                        InitViewModel();
                        viewModel.SetData(quote);

                        // Stopping the timer again after SetData keeps the 上海市场 path on snapshot
                        // updates only.
                        viewModel?.StopTimer();
                    }

                    // Reached even when no QuoteViewModel exists, but skipped when one of the
                    // returns above fires.
                    SubscribeQuoteUpdated();
                }));
            }
            else
            {
                // Non-上海市场 markets take the snapshot straight from the MQuote and hand the whole
                // MQuote to the view model.
                _quote = data?.Snapshot;
                InitViewModel();
                viewModel?.SetData(data);
                SubscribeQuoteUpdated();
            }
        }

        #endregion
        #region 定时器控制

        /// <summary>
        /// Stops first so the subscription and timer are never doubled. The 上海市场 market only
        /// subscribes to snapshot updates; other markets also start the view model's timer.
        /// </summary>
        public void StartTimer()
        {
            StopTimer();
            if (Market == E_MARKET_TYPE.上海市场)
            {
                SubscribeQuoteUpdated();
                return;
            }
            SubscribeQuoteUpdated();
            viewModel?.StartTimer();
        }
        public void StopTimer()
        {
            UnSubscribeQuoteUpdated();
            viewModel?.StopTimer();
        }

        /// <summary>
        /// Stays true until the first Loaded has run InitViewModel and hooked QuoteInited.
        /// SetSingletonID also reads it to decide whether to call Replace.
        /// </summary>
        private bool _isFirstLoad = true;

        #endregion
        #region 事件

        private void TextBlock_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ThousandAction?.Invoke();
        }

        #endregion

        #region 成员变量
        /// <summary>
        /// 表示当前买卖队列对应证券的市场
        /// </summary>
        E_MARKET_TYPE Market;
        #endregion 
    }
}
