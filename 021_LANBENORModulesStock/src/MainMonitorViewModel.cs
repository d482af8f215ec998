/*
 * Backs a WPF view that monitors large orders for one security. A quote sets the current code,
 * subscribes to live quote updates and triggers a query for large-order detail from the quote
 * service. QueryData turns that response into the filtered order rows, five-minute volume bars,
 * four lot-size distribution groups, buy/sell totals and a list of inferred signals, and pushes
 * collection changes through the stored Dispatcher. A repeating timer and SetData's worker both
 * run QueryData under the same write lock. FilterData re-filters the held rows without a new
 * request, and Export writes the filtered rows, with any matching signal, to a CSV file the user
 * picks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Collections.ObjectModel;
using LANBENOR.Model;
using LANBENOR.ControlsLibrary;
using System.Windows.Media;
using System.IO;
using LANBENOR.DataCenter;
using LANBENOR.ChartControls;
using LiveCharts.Defaults;
using LANBENOR.Utility;
using System.Threading;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// Implements IDisposable to drop the quote subscription, reset the filter switches and wait on
    /// the timer. A Dispatcher must be supplied, through the second constructor or the public
    /// field, before QueryData or FilterData results can reach the UI, because both post their
    /// updates through _dispatcher.BeginInvoke.
    /// </summary>
    public class MainMonitorViewModel:ViewModelBase, IDisposable
    {
        #region Field

        /// <summary>
        /// Periodic driver for TimerLoop. It is constructed with 30000 and TimerLoop, started by
        /// SetData, and Dispose calls Wait on it.
        /// </summary>
        private TimerThread _timer;

        /// <summary>
        /// Holds 0 when no timer scan is running and 1 while one is. TimerLoop sets it with
        /// Interlocked.CompareExchange and clears it in its finally block.
        /// </summary>
        private int _scanRunning;

        /// <summary>
        /// Invoked on the dispatcher thread after every QueryData outcome, both after a rebuild and
        /// after the reset branch. VolumnChartDataSource and SignalDataSource are plain Lists that
        /// raise no change notification, so this callback is how a view learns they were refilled.
        /// </summary>
        public System.Action OnDataUpdate;

        /// <summary>
        /// Quote of the security currently shown. It is null until the first SetData, and QueryData
        /// does nothing while it is null. Its sDtSecCode is the key for subscriptions, requests and
        /// the stale-response check.
        /// </summary>
        public SecQuote _lastQuote;

        /// <summary>
        /// Cached signal text, written by CreateSignalData or reset to the default text. It is
        /// separate from _SignalText, which backs the bound SignalText property. QueryData copies
        /// it into SignalText only after the signal data passes the IsNull() check.
        /// </summary>
        private string _signalText;

        /// <summary>
        /// DataSource is the filtered subset of LargerOrders that the view shows. QueryData and
        /// FilterData both replace its contents through UpdateEx on the dispatcher.
        /// </summary>
        private ObservableCollection<LargerOrderModel> _DataSource;
        /// <summary>
        /// Holds every row from the last successful response, unfiltered, so FilterData can apply
        /// new filter settings without another request.
        /// </summary>
        public List<LargerOrderModel> LargerOrders { get; private set; }
        /// <summary>
        /// Five-minute bars from CreateVolumnChartData, in the order that method meets them while
        /// walking the response from its last element. SetData clears the list and QueryData
        /// refills it on the worker thread.
        /// </summary>
        public List<SectionVolumnModel> VolumnChartDataSource { get; private set; }
        /// <summary>
        /// Signals from CreateSignalData. Export looks up each exported row here by matching six
        /// fields of the order.
        /// </summary>
        public List<MainMonitorSignalModel> SignalDataSource { get; private set; }
        public ObservableCollection<LargerOrderModel> DataSource
        {
            get { return _DataSource; }
            set
            {
                _DataSource = value;
                OnPropertyChanged(() => DataSource);
            }
        }

        private ObservableCollection<SectionVolumnModel> _VolumeDistributionDataSource;
        public ObservableCollection<SectionVolumnModel> VolumeDistributionDataSource
        {
            get { return _VolumeDistributionDataSource; }
            set
            {
                _VolumeDistributionDataSource = value;
                OnPropertyChanged(() => VolumeDistributionDataSource);
            }
        }

        private string _StockCode;

        public string StockCode
        {
            get { return _StockCode; }
            set
            {
                _StockCode = value;
                OnPropertyChanged(() => StockCode);
            }
        }

        private int _MarketNo;

        public int MarketNo
        {
            get { return _MarketNo; }
            set
            {
                _MarketNo = value;
                OnPropertyChanged(() => MarketNo);
            }
        }

        private string _StockName;

        public string StockName
        {
            get { return _StockName; }
            set
            {
                _StockName = value;
                OnPropertyChanged(() => StockName);
            }
        }

        private E_SEC_TYPE _StockType;

        public E_SEC_TYPE StockType
        {
            get { return _StockType; }
            set
            {
                _StockType = value;
                OnPropertyChanged(() => StockType);
            }
        }

        private float _LastPrice;

        public float LastPrice
        {
            get { return _LastPrice; }
            set
            {
                _LastPrice = value;
                OnPropertyChanged(() => LastPrice);
            }
        }

        private float _ChangePrice;

        public float ChangePrice
        {
            get { return _ChangePrice; }
            set
            {
                _ChangePrice = value;
                OnPropertyChanged(() => ChangePrice);
            }
        }

        private float _ChangePercent;

        public float ChangePercent
        {
            get { return _ChangePercent; }
            set
            {
                _ChangePercent = value;
                OnPropertyChanged(() => ChangePercent);
            }
        }

        private int _Digit;

        public int Digit
        {
            get { return _Digit; }
            set
            {
                _Digit = value;
                OnPropertyChanged(() => Digit);
            }
        }

        private float _PreClosePrice;

        public float PreClosePrice
        {
            get { return _PreClosePrice; }
            set
            {
                _PreClosePrice = value;
                OnPropertyChanged(() => PreClosePrice);
            }
        }

        private int _SecStatus;

        public int SecStatus
        {
            get { return _SecStatus; }
            set
            {
                _SecStatus = value;
                OnPropertyChanged(() => SecStatus);
            }
        }

        /// <summary>
        /// Minimum size for a row to be listed. A row passes when TradeQty / 100 is at least this
        /// value, so 0 lets every size through. Dispose resets it to 0.
        /// </summary>
        private int _FilterCount;

        public int FilterCount
        {
            get { return _FilterCount; }
            set
            {
                _FilterCount = value;
                OnPropertyChanged(() => FilterCount);
            }
        }

        /// <summary>
        /// The four side and type switches feed GetBuySellFilterString, where each true flag adds
        /// one label. The constructor and Dispose set all four to true.
        /// </summary>
        private bool _ActiveBuy;

        public bool ActiveBuy
        {
            get { return _ActiveBuy; }
            set
            {
                _ActiveBuy = value;
                OnPropertyChanged(() => ActiveBuy);
            }
        }

        private bool _ActiveSell;

        public bool ActiveSell
        {
            get { return _ActiveSell; }
            set
            {
                _ActiveSell = value;
                OnPropertyChanged(() => ActiveSell);
            }
        }

        private bool _PassiveBuy;

        public bool PassiveBuy
        {
            get { return _PassiveBuy; }
            set
            {
                _PassiveBuy = value;
                OnPropertyChanged(() => PassiveBuy);
            }
        }

        private bool _PassiveSell;

        public bool PassiveSell
        {
            get { return _PassiveSell; }
            set
            {
                _PassiveSell = value;
                OnPropertyChanged(() => PassiveSell);
            }
        }

        /// <summary>
        /// The three amount strings are formatted TradeMoney totals from the last rebuild, using
        /// FormatDigit. They are reset to "0.00" when the query fails or returns no order list.
        /// </summary>
        private string _TotalBuyAmount;

        public string TotalBuyAmount
        {
            get { return _TotalBuyAmount; }
            set
            {
                _TotalBuyAmount = value;
                OnPropertyChanged(() => TotalBuyAmount);
            }
        }

        private string _TotalSellAmount;

        public string TotalSellAmount
        {
            get { return _TotalSellAmount; }
            set
            {
                _TotalSellAmount = value;
                OnPropertyChanged(() => TotalSellAmount);
            }
        }

        private string _NetAmount;

        public string NetAmount
        {
            get { return _NetAmount; }
            set
            {
                _NetAmount = value;
                OnPropertyChanged(() => NetAmount);
            }
        }

        /// <summary>
        /// Upper bound for the volume-bar axis: the largest bar times 1.2, rounded and
        /// unit-formatted, or the fixed fallback string when there is no bar data.
        /// </summary>
        private string _YMaxVolume;

        public string YMaxVolume
        {
            get { return _YMaxVolume; }
            set
            {
                _YMaxVolume = value;
                OnPropertyChanged(() => YMaxVolume);
            }
        }

        private string _SignalText;

        public string SignalText
        {
            get { return _SignalText; }
            set
            {
                _SignalText = value;
                OnPropertyChanged(() => SignalText);
            }
        }

        private Brush _SignalBrush;

        public Brush SignalBrush
        {
            get { return _SignalBrush; }
            set
            {
                _SignalBrush = value;
                OnPropertyChanged(() => SignalBrush);
            }
        }

        /// <summary>
        /// Becomes visible only when no buy/sell switch is enabled. GetBuySellFilterString sets it
        /// as a side effect each time it builds the filter string.
        /// </summary>
        private Visibility _NoFilterVisibility;

        public Visibility NoFilterVisibility
        {
            get { return _NoFilterVisibility; }
            set
            {
                _NoFilterVisibility = value;
                OnPropertyChanged(() => NoFilterVisibility);
            }
        }

        /// <summary>
        /// Brushes for the volume bars and distribution items. upColor and downColor mark active
        /// buys and sells (iZBD 0). The brushes ending in 1 share their RGB parts and add an alpha
        /// prefix; they mark passive orders (iZBD 1).
        /// </summary>
        private SolidColorBrush upColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FA2933"));

        private SolidColorBrush downColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#14D270"));

        private SolidColorBrush upColor1 = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#83FA2933"));

        private SolidColorBrush downColor1 = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#8314D270"));

        /// <summary>
        /// Only the write side is used. Every QueryData run, whether from SetData's worker or from
        /// TimerLoop, holds it, so two queries never rebuild the shared lists at the same time.
        /// </summary>
        private ReaderWriterLockSlim _lock = new ReaderWriterLockSlim();

        /// <summary>
        /// Starts at -1 and is set from QuoteCore.GetFormatDigit on every accepted quote. It is
        /// passed to LargerOrderModel and to the amount and tooltip formatting.
        /// </summary>
        private int _formatDigit = -1;
        public int FormatDigit
        {
            get { return _formatDigit; }
            set
            {
                _formatDigit = value;
                OnPropertyChanged(() => FormatDigit);
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Starts with empty collections, all four filter switches on, the no-filter hint hidden,
        /// and the default signal text in both the cache and the bound property. The timer is only
        /// created here; SetData starts it.
        /// </summary>
        public MainMonitorViewModel()
        {
            DataSource = new ObservableCollection<LargerOrderModel>();
            LargerOrders = new List<LargerOrderModel>();
            VolumnChartDataSource = new List<SectionVolumnModel>();
            VolumeDistributionDataSource = new ObservableCollection<SectionVolumnModel>();
            SignalDataSource = new List<MainMonitorSignalModel>();
            ActiveBuy = true;
            ActiveSell = true;
            PassiveBuy = true;
            PassiveSell = true;
            NoFilterVisibility = Visibility.Collapsed;
            _signalText = SignalText = "主力暂无异常行为";
            _timer = new TimerThread(30000, TimerLoop);
        }

        /// <summary>
        /// Use this overload for UI work. QueryData, FilterData and QuoteCallBack all post their UI
        /// updates to the Dispatcher stored here.
        /// </summary>
        public MainMonitorViewModel(System.Windows.Threading.Dispatcher dispatcher):this()
        {
            _dispatcher = dispatcher;
        }
        #endregion
        /// <summary>
        /// Target of every BeginInvoke in this class. QuoteCallBack posts nothing when it is null.
        /// </summary>
        public System.Windows.Threading.Dispatcher _dispatcher;

        #region Method
        /// <summary>
        /// Switches the monitor to a new quote; a null quote changes nothing. The quote is applied
        /// with subscribe set. Signal state and both plain lists are then cleared on the caller's
        /// thread. Finally a query runs on the thread pool under the write lock with isTimer false,
        /// so it rebuilds even when the order count matches what is held.
        /// </summary>
        public void SetData(SecQuote quote)
        {
            if (quote == null)
                return;

            InternelSetData(quote, true);

            _signalText = SignalText = "主力暂无异常行为";
            SignalBrush = ConvertConst.signalTextColor;
            VolumnChartDataSource.Clear();
            SignalDataSource.Clear();

            ThreadPoolManager.QueueWorkItem(() =>
            {
                try
                {
                    _lock.EnterWriteLock();
                    QueryData(false);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    _lock.ExitWriteLock();
                }
            });
            // Starts the periodic scan. Later scans go through TimerLoop, and they only rebuild
            // when the order count has changed.
            _timer.Start(false);
        }

        /// <summary>
        /// 筛选数据
        /// </summary>
        public void FilterData()
        {
            // Re-filters the rows already in LargerOrders using the current FilterCount and
            // switches. The work runs on a pool thread and the result is handed to DataSource on
            // the dispatcher. No request is sent.
            ThreadPoolManager.QueueWorkItem(() =>
            {
                try
                {
                    var filterStr = GetBuySellFilterString();
                    var all = LargerOrders.ToList();
                    // Null rows are dropped. Contains does a substring test against the joined
                    // labels. With every switch off the filter string is empty, so no row with a
                    // non-empty BuySellStr passes.
                    List<LargerOrderModel> temp = all.Where(item => item != null && item.TradeQty / 100 >= FilterCount && filterStr.Contains(item.BuySellStr)).ToList();
                    _dispatcher.BeginInvoke(new Action(() =>
                    {
                        DataSource.UpdateEx(temp);
                    }));
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                }
            });
        }

        #region 订阅

        /// <summary>
        /// Unsubscribes the current code (passing a null code if no quote was ever set), puts the
        /// filter switches back to their constructor values and waits on the timer. The lists and
        /// _lastQuote are left as they are.
        /// </summary>
        public void Dispose()
        {
            QuoteCore.UnSubscribe(_lastQuote?.sDtSecCode, this, QuoteCallBack, DataCenterContext.QuoteLevel);
            FilterCount = 0;
            ActiveBuy = true;
            ActiveSell = true;
            PassiveBuy = true;
            PassiveSell = true;
            NoFilterVisibility = Visibility.Collapsed;

            _timer?.Wait();
        }
        /// <summary>
        /// Timer callback. The plain read of _scanRunning is only a quick exit. The CompareExchange
        /// is what limits the scan to one at a time, because two callbacks could both pass the
        /// plain read. The flag is cleared before the write lock is released.
        /// </summary>
        private void TimerLoop()
        {
            if (_scanRunning > 0) return;

            var lockTaken = Interlocked.CompareExchange(ref _scanRunning, 1, 0) == 0;

            if (lockTaken)
            {
                try
                {
                    _lock.EnterWriteLock();
                    QueryData(true);
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    Interlocked.Exchange(ref _scanRunning, 0);
                    _lock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Copies quote fields into the bound properties. With subscribe false (live updates), a
        /// quote for any code other than the current one is ignored. With subscribe true the quote
        /// is always applied. If the code changed, the old subscription is dropped and the new one
        /// is made after _lastQuote is replaced, since Subscribe reads the code from _lastQuote.
        /// </summary>
        private void InternelSetData(SecQuote quote, bool subscribe = false)
        {
            if (quote == null)
                return;

            var old = _lastQuote?.sDtSecCode;
            if (!subscribe && old != quote.sDtSecCode)
                return;

            StockCode = quote.StockCode;
            StockName = quote.sSecName;
            MarketNo = (int)quote.MarketNo;
            StockType = quote.StockType;
            LastPrice = quote.fNow;
            // Change is 0 when fNow is 0, and the percentage is a ratio, not multiplied by 100.
            // fNow 10.5 with fClose 10 gives ChangePrice 0.5 and ChangePercent 0.05; fClose 0
            // gives ChangePercent 0.
            ChangePrice = quote.fNow == 0 ? 0 : (quote.fNow - quote.fClose);
            ChangePercent = quote.fClose == 0 ? 0 : ChangePrice / quote.fClose;
            PreClosePrice = quote.fClose;
            Digit = quote.iTpFlag;
            SecStatus = quote.eSecStatus;
            FormatDigit = DataCenter.QuoteCore.GetFormatDigit(quote);
            _lastQuote = quote;

            // old is null on the first quote, so the first UnSubscribe receives a null code.
            if (subscribe && old != quote.sDtSecCode)
            {
                DataCenter.QuoteCore.UnSubscribe(old, this, QuoteCallBack, DataCenterContext.QuoteLevel);
                DataCenter.QuoteCore.Subscribe(_lastQuote.sDtSecCode, this, QuoteCallBack, DataCenterContext.QuoteLevel);
            }
        }

        /// <summary>
        /// Raised by QuoteCore for the subscribed code. The work moves to the dispatcher, where
        /// InternelSetData drops any quote whose code no longer matches _lastQuote.
        /// </summary>
        private void QuoteCallBack(SecQuote quote)
        {
            _dispatcher?.BeginInvoke(new Action(() =>
            {
                InternelSetData(quote, false);
            }));
        }

        #endregion

        /// <summary>
        /// Requests large-order detail for _lastQuote. It then rebuilds every derived view, or
        /// resets them all on a failed or missing response. Both callers hold the write lock.
        /// Scalar properties and the plain lists are set on the worker thread, while the observable
        /// collections and OnDataUpdate go through the dispatcher.
        /// </summary>
        private void QueryData(bool isTimer = true)
        {
            if (_lastQuote == null)
                return;
            var req = new LargerOrderReq();
            req.sDtSecCode = _lastQuote.sDtSecCode;
            req.vGuid = DataCenterContext.LoginInfo.stAccountTicket.vtTicket;
            var iSimpleLargerOrder = DataCenterContext.Get<DataCenter.Service.IQuoteService>().GetLargerOrderDetail(req);

            //首次登录后 会出现请求顺序不一致情况
            if (iSimpleLargerOrder != null && iSimpleLargerOrder.ErrorCode == -999)
                return;
            // The success path needs ErrorCode 0 and a non-null order list. Any other result,
            // including a null response, falls through to the reset branch.
            if (iSimpleLargerOrder != null && iSimpleLargerOrder.ErrorCode == 0 && iSimpleLargerOrder.Data.vLargerOrderDesc != null)
            {
                // A response tagged with a different code belongs to an earlier selection and is
                // discarded. A response whose code is judged empty by IsNull() is accepted.
                if (!iSimpleLargerOrder.Data.sDtSecCode.IsNull() && iSimpleLargerOrder.Data.sDtSecCode != _lastQuote.sDtSecCode)
                    return;

                // Timer scans skip the rebuild when the response's order count equals the held
                // count, so a scan with no new orders leaves everything unchanged. The first scan
                // after a reset still rebuilds, because LargerOrders is then empty.
                if (isTimer && LargerOrders.Count != 0
                    && iSimpleLargerOrder.Data.vLargerOrderDesc.Count == LargerOrders.Count)
                    return;

                // CreateVolumnChartData runs before the rows and signals are built. It can rewrite
                // late iTime values in the response objects themselves, so LargerOrderModel and
                // CreateSignalData below see the adjusted times.
                List<SectionVolumnModel> tempVolumnChart = CreateVolumeDistributionDataSource(iSimpleLargerOrder.Data.vLargerOrderDesc);

                List<SectionVolumnModel> volumnChart = CreateVolumnChartData(iSimpleLargerOrder.Data.vLargerOrderDesc);

                VolumnChartDataSource.Clear();
                if (!volumnChart.IsNull())
                {
                    VolumnChartDataSource.AddRange(volumnChart);

                    // Example: a largest bar of 5000 gives 6000 before unit formatting.
                    YMaxVolume = (Math.Round(volumnChart.Max(x => x.MaxAmount) * 1.2)).ConvertToChineseUnitNumber(digit: -1);
                }
                else
                {
                    YMaxVolume = "10万";
                }

                // Each order becomes a LargerOrderModel and is added to LargerOrders. Orders that
                // pass the same size and label test as FilterData also go into temp. TradeMoney
                // adds to the buy total when BSFlag is 0 and to the sell total for any other flag.
                LargerOrders?.Clear();
                var temp = new List<LargerOrderModel>();
                var filterStr = GetBuySellFilterString();
                float totalBuyAmount = 0;
                float totalSellAmount = 0;
                iSimpleLargerOrder.Data.vLargerOrderDesc
                    ?.ForEach(x =>
                    {
                        var item = new LargerOrderModel(x, _lastQuote, FormatDigit);
                        LargerOrders?.Add(item);
                        if (item.TradeQty / 100 >= FilterCount && filterStr.Contains(item.BuySellStr))
                            temp.Add(item);
                        if (item.BSFlag == 0)
                            totalBuyAmount += item.TradeMoney;
                        else
                            totalSellAmount += item.TradeMoney;
                    });

                // Net is buy minus sell and can be negative. Buy 3,000,000 and sell 1,000,000 give
                // 2,000,000 before formatting.
                TotalBuyAmount = totalBuyAmount.ConvertToChineseUnitNumber(FormatDigit);
                TotalSellAmount = totalSellAmount.ConvertToChineseUnitNumber(FormatDigit);
                NetAmount = (totalBuyAmount - totalSellAmount).ConvertToChineseUnitNumber(FormatDigit);

                // Trend data comes from the real-time K-line loader for the current code. If no
                // loader or data is found, CreateSignalData returns null and the default text is
                // restored below.
                var signalData = CreateSignalData(iSimpleLargerOrder.Data.vLargerOrderDesc, ChartDataHandler.GetDataLoader(_lastQuote.sDtSecCode, E_K_LINE_TYPE.EKLT_REALT, E_RESTORATION_TYPE.ERT_AFTER, default(DateTime?))?.Data, _lastQuote);

                SignalDataSource.Clear();
                if (!signalData.IsNull())
                {
                    SignalDataSource.AddRange(signalData);

                    // CreateSignalData left _signalText holding the text of the last signal it
                    // added, and the brush follows that same signal's type.
                    SignalText = _signalText;
                    switch (signalData.LastOrDefault().SignalType)
                    {
                        case SignalEnum.Up:
                            SignalBrush = ConvertConst.upColor;
                            break;
                        case SignalEnum.Down:
                            SignalBrush = ConvertConst.downColor;
                            break;
                        default:
                            SignalBrush = ConvertConst.signalTextColor;
                            break;
                    }
                    
                }
                else
                {
                    _signalText = SignalText ="主力暂无异常行为";
                    SignalBrush = ConvertConst.signalTextColor;
                }

                // temp and tempVolumnChart are locals of this run, so a later query cannot change
                // the lists this closure applies.
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    DataSource.UpdateEx(temp);
                    VolumeDistributionDataSource.UpdateEx(tempVolumnChart);
                    this.OnDataUpdate?.Invoke();
                }));
            }
            else
            {
                // Every output, including the plain lists and LargerOrders, is cleared on the
                // dispatcher. The distribution is rebuilt from an empty list so its four groups
                // stay present with zero counts.
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    LargerOrders?.Clear();
                    DataSource.Clear();
                    VolumeDistributionDataSource.UpdateEx(CreateVolumeDistributionDataSource(new List<LargerOrderDesc>()));
                    VolumnChartDataSource.Clear();
                    SignalDataSource.Clear();
                    TotalBuyAmount = "0.00";
                    TotalSellAmount = "0.00";
                    NetAmount = "0.00";
                    YMaxVolume = "10万";
                    _signalText = SignalText = "主力暂无异常行为";
                    SignalBrush = ConvertConst.signalTextColor;
                    this.OnDataUpdate?.Invoke();
                }));
            }
        }

        /// <summary>
        /// 信号文案 结合逐笔
        /// </summary>
        /// <param name="largerOrderData"></param>
        /// <param name="trendData"></param>
        /// <returns></returns>
        private List<MainMonitorSignalModel> CreateSignalData(List<LargerOrderDesc> largerOrderData, List<StockItem> trendData, SecQuote quote)
        {
            // Walks the orders from the last index down. Each order inside the trading windows
            // starts a run of up to ten orders toward lower indexes. The run stops at an order
            // outside the windows or when a step's time difference exceeds five minutes. Only runs
            // of ten are scored. Returns null when any input is null or judged empty by IsNull().
            if (largerOrderData.IsNull() || trendData.IsNull() || quote == null)
                return null;
            var result = new List<MainMonitorSignalModel>();
            for (int i = largerOrderData.Count - 1; i >= 0; i--)
            {
                var order = largerOrderData[i];
                // iTime is read as an HHmmssfff string, so only the time of day takes part in the
                // comparisons below.
                var time = order.iTime.ToString().ConvertFromHHmmssfff();
                //(9:35 - 11:30  13:05 - 14:55)
                if (IsTimeInRegion(time))
                {
                    var orders = new List<LargerOrderDesc>();
                    orders.Add(order);
                    // time moves to each accepted order, so the five-minute test compares
                    // neighbouring orders, not the distance from the first order in the run.
                    for (int j = i - 1; j >= 0; j--)
                    {
                        if (orders.Count >= 10)
                            break;

                        var nextOrder = largerOrderData[j];
                        var nextOrderTime = nextOrder.iTime.ToString().ConvertFromHHmmssfff();

                        if (!IsTimeInRegion(nextOrderTime))//非交易时间
                            break;

                        if ((nextOrderTime - time).TotalMinutes > 5)//时间超过5分钟
                            break;

                        orders.Add(nextOrder);
                        time = nextOrderTime;
                    }

                    if (orders.Count >= 10)
                    {
                        // orders holds indexes i, i-1, down to i-9, so its last element is the
                        // order at i-9. allOrders is everything from i-9 to the end of the list;
                        // GetSignal uses it for net buy/sell totals.
                        var allOrders = i - 9 >= 0 ? largerOrderData.Skip(i - 9).ToList() : new List<LargerOrderDesc>();
                        var signal = GetSignal(orders, allOrders, trendData, quote);

                        if (signal != null && signal.Item1 != SignalEnum.Wait)
                        {
                            var last = result.LastOrDefault();

                            // The signal is stamped one minute after its order, truncated to the
                            // minute and clamped to 11:30 or 15:00. An order at 11:30:20 becomes
                            // 11:31:20, then 11:31:00, then 11:30:00.
                            var timeStemp = signal.Item2.iTime.ToString().ConvertFromHHmmssfff().AddMinutes(1);
                            timeStemp = timeStemp.AddSeconds(-timeStemp.Second).AddMilliseconds(-timeStemp.Millisecond);
                            if (timeStemp.Hour == 11 && timeStemp.Minute > 30)
                                timeStemp = new DateTime(timeStemp.Year, timeStemp.Month, timeStemp.Day, 11, 30, 0);
                            else if (timeStemp.Hour == 15 && timeStemp.Minute > 0)
                                timeStemp = new DateTime(timeStemp.Year, timeStemp.Month, timeStemp.Day, 15, 0, 0);

                            // A signal stamped less than 15 minutes after the previously added one
                            // is dropped. i is not moved, so the next run starts one order lower.
                            if (last != null && (timeStemp - last.Time).TotalMinutes < 15)
                                continue;

                            switch (signal.Item1)
                            {
                                case SignalEnum.Wash:
                                case SignalEnum.Up:
                                case SignalEnum.Down:
                                    // Together with the loop's own decrement, this moves i to
                                    // i-10, just below the ten orders used. Runs behind an
                                    // accepted signal therefore do not overlap it.
                                    i = i - 9;
                                    break;
                            }

                            result.Add(new MainMonitorSignalModel()
                            {
                                SignalType = signal.Item1,
                                Time = timeStemp,
                                SignalText = signal.Item3,
                                LargerOrder = signal.Item2
                            });
                            _signalText = signal.Item3;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 计算信号
        /// </summary>
        /// <param name="largerOrders"></param>
        /// <param name="allLargerOrders"></param>
        /// <param name="trendData"></param>
        /// <param name="quote"></param>
        /// <returns></returns>
        private Tuple<SignalEnum, LargerOrderDesc, string> GetSignal(List<LargerOrderDesc> largerOrders, List<LargerOrderDesc> allLargerOrders, List<StockItem> trendData, SecQuote quote)
        {
            #region 计算大买小买大卖小卖次数

            // Totals count every order in the ten, while the four counters track streaks. Each
            // order adds to its own counter and resets each other counter to 0 unless that counter
            // is already above 4. For big buys B,B,B, a big sell, then B, BigBuyCount goes
            // 1,2,3,0,1. After five Bs in a row it stays at 5 through later orders.
            int BigBuyCount = 0;
            int BigSellCount = 0;
            int SmallBuyCount = 0;
            int SmallSellCount = 0;
            int totalBigSellCount = 0;
            int totalSmallBuyCount = 0;
            float totalBigBuyPrice = 0;
            float totalBigSellPrice = 0;
            float totalSmallBuyPrice = 0;
            float totalSmallSellPrice = 0;
            for (int i = 0; i < largerOrders.Count; i++)
            {
                var order = largerOrders[i];
                if (order.iBSFlag == 0)//主买
                {
                    if (order.iZBD == 0)//主动
                    {
                        BigBuyCount++;
                        SmallBuyCount = SmallBuyCount > 4 ? SmallBuyCount : 0;
                        BigSellCount = BigSellCount > 4 ? BigSellCount : 0;
                        SmallSellCount = SmallSellCount > 4 ? SmallSellCount : 0;
                        totalBigBuyPrice += order.fTradeMoney;
                    }
                    else
                    {
                        totalSmallBuyPrice += order.fTradeMoney;
                        totalSmallBuyCount++;
                        SmallBuyCount++;
                        BigBuyCount = BigBuyCount > 4 ? BigBuyCount : 0;
                        BigSellCount = BigSellCount > 4 ? BigSellCount : 0;
                        SmallSellCount = SmallSellCount > 4 ? SmallSellCount : 0;
                    }
                }
                else//主卖
                {
                    if (order.iZBD == 0)//主动
                    {
                        totalBigSellCount++;
                        BigSellCount++;
                        BigBuyCount = BigBuyCount > 4 ? BigBuyCount : 0;
                        SmallBuyCount = SmallBuyCount > 4 ? SmallBuyCount : 0;
                        SmallSellCount = SmallSellCount > 4 ? SmallSellCount : 0;
                        totalBigSellPrice += order.fTradeMoney;
                    }
                    else
                    {
                        SmallSellCount++;
                        BigSellCount = BigSellCount > 4 ? BigSellCount : 0;
                        SmallBuyCount = SmallBuyCount > 4 ? SmallBuyCount : 0;
                        BigBuyCount = BigBuyCount > 4 ? BigBuyCount : 0;
                        totalSmallSellPrice += order.fTradeMoney;
                    }
                }
            }
            #endregion

            // lastOrder is the order at the lowest index of the run, as CreateSignalData fills the
            // list. Its time plus one minute, clamped as in CreateSignalData, selects the trend
            // point by hour and minute only. If no trend point has that minute the method returns
            // null, which the caller treats as no signal.
            var lastOrder = largerOrders.LastOrDefault();

            var time = lastOrder.iTime.ToString().ConvertFromHHmmssfff().AddMinutes(1);
            if (time.Hour == 11 && time.Minute > 30)
                time = new DateTime(time.Year, time.Month, time.Day, 11, 30, 0);
            else if (time.Hour == 15 && time.Minute > 0)
                time = new DateTime(time.Year, time.Month, time.Day, 15, 0, 0);

            var trendIndex = trendData.FindIndex(x => (x.Date.Hour == time.Hour && x.Date.Minute == time.Minute));

            if (trendIndex == -1)
                return null;
            var stockItem = trendData[trendIndex];

            //洗盘
            if (totalBigSellCount >= 3 && totalSmallBuyCount >= 3 && totalBigSellCount + totalSmallBuyCount > 7 && (totalBigSellPrice / totalSmallBuyPrice) > 0.9 && (totalBigSellPrice / totalSmallBuyPrice) < 1.1 && Math.Round(stockItem.Value, quote.iTpFlag, MidpointRounding.AwayFromZero) > Math.Round(stockItem.AveragePrice, quote.iTpFlag, MidpointRounding.AwayFromZero))
            {
                // Wash needs at least 3 big sells and 3 small buys with more than 7 in total, and
                // a big-sell to small-buy money ratio strictly between 0.9 and 1.1. The trend
                // value must also exceed the average price, both rounded to iTpFlag digits. The
                // rules are checked in this order and the first match wins.
                return new Tuple<SignalEnum, LargerOrderDesc, string>(SignalEnum.Wash, lastOrder, "主力洗盘，注意盘面风向");
            }

            //主力拉升
            //----开仓
            if (BigBuyCount >= 5)
            {
                // Up needs a streak of at least 5 big buys, and big-buy money over 1.1 times
                // small-sell money (or no small sells). The value must also rise by more than 2%
                // of fClose over five trend points. Example: fClose 10, 10.00 to 10.25 gives 0.025
                // and fires. With fewer than five earlier points this rule never fires.
                if ((totalSmallSellPrice == 0 || totalBigBuyPrice / totalSmallSellPrice > 1.1))
                {
                    var index = trendIndex - 5;
                    if (index >= 0)
                    {
                        var previous = trendData[index];
                        if (stockItem.Value - previous.Value > 0 && (stockItem.Value - previous.Value) / quote.fClose > 0.02)
                            return new Tuple<SignalEnum, LargerOrderDesc, string>(SignalEnum.Up, lastOrder, "主力进场拉升，建议关注");
                    }
                }
            }

            //主力砸盘
            //----平仓
            if (BigSellCount >= 5)
            {
                // Down mirrors Up, using big sells against small buys and a drop of more than 1%
                // of fClose. Example: fClose 10, 10.00 to 9.85 gives 0.015 and fires.
                if (totalSmallBuyPrice == 0 || totalBigSellPrice / totalSmallBuyPrice > 1.1)
                {
                    var index = trendIndex - 5;
                    if (index >= 0)
                    {
                        var previous = trendData[index];
                        if (stockItem.Value - previous.Value < 0 && (previous.Value - stockItem.Value) / quote.fClose > 0.01)
                            return new Tuple<SignalEnum, LargerOrderDesc, string>(SignalEnum.Down, lastOrder, "主力出货，建议离场观望");
                    }
                }
            }

            //主力建仓
            //----开仓
            if (SmallBuyCount >= 5)
            {
                // Needs a small-buy streak of 5 and small-buy money over 1.1 times big-sell money.
                // It then also needs positive net money across allOrders and a rounded trend value
                // below the rounded fMaxLimit.
                if (totalBigSellPrice == 0 || totalSmallBuyPrice / totalBigSellPrice > 1.1)
                {
                    var TotalBuyAmount = allLargerOrders.Where(x => x.iBSFlag == 0).Sum(p => p.fTradeMoney);
                    var TotalSellAmount = allLargerOrders.Where(x => x.iBSFlag == 1).Sum(p => p.fTradeMoney);
                    var NetAmount = TotalBuyAmount - TotalSellAmount;
                    if (Math.Round(stockItem.Value, quote.iTpFlag, MidpointRounding.AwayFromZero) < Math.Round(quote.fMaxLimit, quote.iTpFlag, MidpointRounding.AwayFromZero) && NetAmount > 0)
                        return new Tuple<SignalEnum, LargerOrderDesc, string>(SignalEnum.Up, lastOrder, "主力建仓中，建议关注");
                }
            }

            //主力减仓
            //----平仓
            if (SmallSellCount >= 5)
            {
                // Mirror case: a small-sell streak, negative net money across allOrders, and a
                // rounded trend value above the rounded fMinLimit.
                if (totalBigBuyPrice == 0 || totalSmallSellPrice / totalBigBuyPrice > 1.1)
                {
                    var TotalBuyAmount = allLargerOrders.Where(x => x.iBSFlag == 0).Sum(p => p.fTradeMoney);
                    var TotalSellAmount = allLargerOrders.Where(x => x.iBSFlag == 1).Sum(p => p.fTradeMoney);
                    var NetAmount = TotalBuyAmount - TotalSellAmount;
                    if (Math.Round(stockItem.Value, quote.iTpFlag, MidpointRounding.AwayFromZero) > Math.Round(quote.fMinLimit, quote.iTpFlag, MidpointRounding.AwayFromZero) && NetAmount < 0)
                        return new Tuple<SignalEnum, LargerOrderDesc, string>(SignalEnum.Down, lastOrder, "主力减仓中，建议观望");
                }
            }

            // No rule matched. Returns Wait with a null order, which CreateSignalData does not
            // record.
            return new Tuple<SignalEnum, LargerOrderDesc, string>(SignalEnum.Wait, null, "");
        }

        /// <summary>
        /// Both windows include their ends, 9:35–11:30 and 13:05–14:55, on the date of the value
        /// passed in.
        /// </summary>
        private bool IsTimeInRegion(DateTime dateTime)
        {
            return (dateTime >= new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 9, 35, 0) &&
                    dateTime <= new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 11, 30, 0))
                ||
                    (dateTime >= new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 13, 5, 0) &&
                    dateTime <= new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 14, 55, 0));
        }

        /// <summary>
        /// Groups orders into five-minute bars, walking from the last element. Each bar has four
        /// items in a fixed order: buy passive, buy active, sell active, sell passive. An order's
        /// lTradeQty / 100 adds to the item matching its flags. MaxAmount is the larger of the
        /// buy-pair and sell-pair sums and feeds YMaxVolume.
        /// </summary>
        private List<SectionVolumnModel> CreateVolumnChartData(List<LargerOrderDesc> result)
        {
            if (result.IsNull())
                return null;
            var temp = new List<SectionVolumnModel>();

            for (int i = result.Count - 1; i >= 0; i--)
            {
                var item = result[i];
                // For codes QuoteCore does not treat as special, a time past 150000000 is set to
                // 145500000 on the response object. The order then lands in the 15:00 bar.
                if (_lastQuote != null && !QuoteCore.IsSpecialType((int)_lastQuote.sDtSecCode.GetMarketType(), (int)_lastQuote.sDtSecCode.GetSecType(), _lastQuote.sDtSecCode))
                {
                    if (item.iTime > 150000000)//1500
                    {
                        item.iTime = 145500000;//1455超过1500修改为1455
                    }
                }
                var tempDate = item.iTime.ToString().ConvertFromHHmmssfff();
                // Rounds up to the next five-minute mark, and a time already on a mark moves a
                // full step. 10:03:40 becomes 10:05:00, and 10:05:30 becomes 10:10:00.
                var addTimeSpan = 5 - tempDate.Minute % 5;
                tempDate = tempDate.AddMinutes(addTimeSpan);

                //去掉秒和毫秒
                tempDate = tempDate.AddSeconds(-tempDate.Second);
                tempDate = tempDate.AddMilliseconds(-tempDate.Millisecond);

                // Bars are matched by exact time. Stripping seconds and milliseconds above is what
                // lets orders from one interval share a bar.
                var volumnData = temp.Find(x => x.Time == tempDate);
                if (volumnData == null)
                {
                    volumnData = new SectionVolumnModel()
                    {
                        Time = tempDate,
                        Values = new List<SectionVolumnItemModel>()
                        {
                            new SectionVolumnItemModel(){BSFlag=0,ZBD=1,Color=upColor1 },
                            new SectionVolumnItemModel(){BSFlag=0,ZBD=0,Color=upColor },
                            new SectionVolumnItemModel(){BSFlag=1,ZBD=0,Color=downColor },
                            new SectionVolumnItemModel(){BSFlag=1,ZBD=1,Color=downColor1 },
                        }
                    };
                    temp.Add(volumnData);
                }
                var volumnDataItem = volumnData.Values.Find(p => p.BSFlag == item.iBSFlag && p.ZBD == item.iZBD);
                volumnDataItem.Amount += item.lTradeQty / 100;


                volumnData.MaxAmount = Math.Max(volumnData.Values[0].Amount + volumnData.Values[1].Amount, volumnData.Values[2].Amount + volumnData.Values[3].Amount);
            }

            return temp;
        }

        /// <summary>
        /// 大单分布
        /// </summary>
        /// <returns></returns>
        private List<SectionVolumnModel> CreateVolumeDistributionDataSource(List<LargerOrderDesc> result)
        {
            // Splits orders into four lot ranges by lTradeQty / 100: at least 8000, 5000 to under
            // 8000, 1000 to under 5000, and under 1000. Each group keeps the bar item order. Count
            // counts orders and Amount sums raw lTradeQty. Both buy items share a tooltip built
            // from all buy orders in the range, and both sell items do likewise. An empty list
            // yields four groups of zeros.
            var item1 = new SectionVolumnModel()
            {
                Title = "8000手以上",
                Values = new List<SectionVolumnItemModel>()
                {
                    new   SectionVolumnItemModel()
                    {
                        Color=upColor1,
                        Count=result.Count(x=>x.iBSFlag==0&&x.iZBD==1 && x.lTradeQty/100>=8000),
                        Amount=result.Where(x=>x.iBSFlag==0&&x.iZBD==1 && x.lTradeQty / 100 >= 8000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(0,result.Where(x=>x.iBSFlag==0&& x.lTradeQty / 100 >= 8000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=upColor,
                        Count=result.Count(x=>x.iBSFlag==0&&x.iZBD==0&& x.lTradeQty / 100 >= 8000),
                        Amount=result.Where(x=>x.iBSFlag==0&&x.iZBD==0 && x.lTradeQty / 100 >= 8000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(0,result.Where(x=>x.iBSFlag==0 && x.lTradeQty / 100 >= 8000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=downColor,
                        Count=result.Count(x=>x.iBSFlag==1&&x.iZBD==0&& x.lTradeQty / 100 >= 8000),
                        Amount=result.Where(x=>x.iBSFlag==1&&x.iZBD==0&& x.lTradeQty / 100 >= 8000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(1,result.Where(x=>x.iBSFlag==1&& x.lTradeQty / 100 >= 8000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=downColor1,
                        Count=result.Count(x=>x.iBSFlag==1&&x.iZBD==1&& x.lTradeQty / 100 >= 8000),
                        Amount=result.Where(x=>x.iBSFlag==1&&x.iZBD==1&& x.lTradeQty / 100 >= 8000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(1,result.Where(x=>x.iBSFlag==1 && x.lTradeQty / 100 >= 8000).ToList())
                    }
                },
                TotalBuyStr = "总买:" + ((double)result.Count(x => x.iBSFlag == 0 && x.lTradeQty / 100 >= 8000)).ConvertToChineseUnitNumber() + "笔",
                TotalSellStr = "总卖:" + ((double)result.Count(x => x.iBSFlag == 1 && x.lTradeQty / 100 >= 8000)).ConvertToChineseUnitNumber() + "笔"
            };

            var item2 = new SectionVolumnModel()
            {
                Title = "5000-8000手",
                Values = new List<SectionVolumnItemModel>()
                {
                    new   SectionVolumnItemModel()
                    {
                        Color=upColor1,
                        Count=result.Count(x=>x.iBSFlag==0&&x.iZBD==1&& x.lTradeQty / 100 >= 5000 && x.lTradeQty / 100 < 8000),
                        Amount=result.Where(x=>x.iBSFlag==0&&x.iZBD==1&& x.lTradeQty / 100 >= 5000 && x.lTradeQty / 100 < 8000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(0,result.Where(x=>x.iBSFlag==0&& x.lTradeQty / 100 >= 5000 && x.lTradeQty / 100 < 8000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=upColor,
                        Count=result.Count(x=>x.iBSFlag==0&&x.iZBD==0&& x.lTradeQty / 100 >= 5000 && x.lTradeQty / 100 < 8000),
                        Amount=result.Where(x=>x.iBSFlag==0&&x.iZBD==0&& x.lTradeQty / 100 >= 5000 && x.lTradeQty / 100 < 8000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(0,result.Where(x=>x.iBSFlag==0&& x.lTradeQty / 100 >= 5000 && x.lTradeQty/100<8000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=downColor,
                        Count=result.Count(x=>x.iBSFlag==1&&x.iZBD==0&& x.lTradeQty / 100 >= 5000 && x.lTradeQty/100<8000),
                        Amount=result.Where(x=>x.iBSFlag==1&&x.iZBD==0&& x.lTradeQty / 100 >= 5000 && x.lTradeQty/100<8000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(1,result.Where(x=>x.iBSFlag==1&& x.lTradeQty / 100 >= 5000 && x.lTradeQty/100<8000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=downColor1,
                        Count=result.Count(x=>x.iBSFlag==1&&x.iZBD==1&& x.lTradeQty / 100 >= 5000 && x.lTradeQty/100<8000),
                        Amount=result.Where(x=>x.iBSFlag==1&&x.iZBD==1&& x.lTradeQty / 100 >= 5000 && x.lTradeQty/100<8000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(1,result.Where(x=>x.iBSFlag==1 && x.lTradeQty / 100 >= 5000 && x.lTradeQty/100<8000).ToList())
                    }
                },
                TotalBuyStr = "总买:" + ((double)result.Count(x => x.iBSFlag == 0 && x.lTradeQty / 100 >= 5000 && x.lTradeQty / 100 < 8000)).ConvertToChineseUnitNumber() + "笔",
                TotalSellStr = "总卖:" + ((double)result.Count(x => x.iBSFlag == 1 && x.lTradeQty / 100 >= 5000 && x.lTradeQty / 100 < 8000)).ConvertToChineseUnitNumber() + "笔"
            };

            var item3 = new SectionVolumnModel()
            {
                Title = "1000-5000手",
                Values = new List<SectionVolumnItemModel>()
                {
                    new   SectionVolumnItemModel()
                    {
                        Color=upColor1,
                        Count=result.Count(x=>x.iBSFlag==0&&x.iZBD==1&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000),
                        Amount=result.Where(x=>x.iBSFlag==0&&x.iZBD==1&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(0,result.Where(x=>x.iBSFlag==0&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=upColor,
                        Count=result.Count(x=>x.iBSFlag==0&&x.iZBD==0&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000),
                        Amount=result.Where(x=>x.iBSFlag==0&&x.iZBD==0&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(0,result.Where(x=>x.iBSFlag==0&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=downColor,
                        Count=result.Count(x=>x.iBSFlag==1&&x.iZBD==0&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000),
                        Amount=result.Where(x=>x.iBSFlag==1&&x.iZBD==0&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(1,result.Where(x=>x.iBSFlag==1&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=downColor1,
                        Count=result.Count(x=>x.iBSFlag==1&&x.iZBD==1&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000),
                        Amount=result.Where(x=>x.iBSFlag==1&&x.iZBD==1&& x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(1,result.Where(x=>x.iBSFlag==1 && x.lTradeQty / 100 >= 1000 && x.lTradeQty/100<5000).ToList())
                    }
                },
                TotalBuyStr = "总买:" + ((double)result.Count(x => x.iBSFlag == 0 && x.lTradeQty / 100 >= 1000 && x.lTradeQty / 100 < 5000)).ConvertToChineseUnitNumber() + "笔",
                TotalSellStr = "总卖:" + ((double)result.Count(x => x.iBSFlag == 1 && x.lTradeQty / 100 >= 1000 && x.lTradeQty / 100 < 5000)).ConvertToChineseUnitNumber() + "笔"
            };

            var item4 = new SectionVolumnModel()
            {
                Title = "1000手以下",
                Values = new List<SectionVolumnItemModel>()
                {
                    new   SectionVolumnItemModel()
                    {
                        Color=upColor1,
                        Count=result.Count(x=>x.iBSFlag==0&&x.iZBD==1&&  x.lTradeQty / 100 < 1000),
                        Amount=result.Where(x=>x.iBSFlag==0&&x.iZBD==1&&x.lTradeQty / 100 < 1000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(0,result.Where(x=>x.iBSFlag==0&&x.lTradeQty / 100 < 1000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=upColor,
                        Count=result.Count(x=>x.iBSFlag==0&&x.iZBD==0&& x.lTradeQty / 100 < 1000),
                        Amount=result.Where(x=>x.iBSFlag==0&&x.iZBD==0&&x.lTradeQty / 100 < 1000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(0,result.Where(x=>x.iBSFlag==0&& x.lTradeQty / 100 < 1000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=downColor,
                        Count=result.Count(x=>x.iBSFlag==1&&x.iZBD==0&&x.lTradeQty / 100 < 1000),
                        Amount=result.Where(x=>x.iBSFlag==1&&x.iZBD==0&&x.lTradeQty / 100 < 1000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(1,result.Where(x=>x.iBSFlag==1&& x.lTradeQty / 100 < 1000).ToList())
                    },
                    new SectionVolumnItemModel()
                    {
                        Color=downColor1,
                        Count=result.Count(x=>x.iBSFlag==1&&x.iZBD==1&&x.lTradeQty / 100 < 1000),
                        Amount=result.Where(x=>x.iBSFlag==1&&x.iZBD==1&&x.lTradeQty / 100 < 1000).Sum(p => p.lTradeQty),
                        ToolTip=CreateVolumnChartToolTip(1,result.Where(x=>x.iBSFlag==1 && x.lTradeQty / 100 < 1000).ToList())
                    }
                },
                TotalBuyStr = "总买:" + ((double)result.Count(x => x.iBSFlag == 0 && x.lTradeQty / 100 < 1000)).ConvertToChineseUnitNumber() + "笔",
                TotalSellStr = "总卖:" + ((double)result.Count(x => x.iBSFlag == 1 && x.lTradeQty / 100 < 1000)).ConvertToChineseUnitNumber() + "笔"
            };
            // MaxCount is the larger of the buy-pair and sell-pair counts. With 3 passive and 2
            // active buys against 4 sells, it is 5.
            var list = new List<SectionVolumnModel>() { item1, item2, item3, item4 };
            list.ForEach(p =>
            {
                p.MaxCount = Math.Max(
                    p.Values[0].Count + p.Values[1].Count,
                    p.Values[2].Count + p.Values[3].Count);
            });

            return list;
        }

        /// <summary>
        /// Total, Active (iZBD 0) and Passtive (iZBD 1) are sums of lTradeQty / 100, formatted with
        /// FormatDigit and given the lot suffix. bsFlag is only passed to the model constructor.
        /// </summary>
        private VolumnChartToolTipModel CreateVolumnChartToolTip(int bsFlag, List<LargerOrderDesc> data)
        {
            return new VolumnChartToolTipModel(bsFlag)
            {
                Total = (data.Sum(x => x.lTradeQty) / 100).ConvertToChineseUnitNumber(FormatDigit) + "手",
                Active = (data.Where(p => p.iZBD == 0).Sum(x => x.lTradeQty) / 100).ConvertToChineseUnitNumber(FormatDigit) + "手",
                Passtive = (data.Where(p => p.iZBD == 1).Sum(x => x.lTradeQty) / 100).ConvertToChineseUnitNumber(FormatDigit) + "手"
            };
        }

        /// <summary>
        /// 获取买卖过滤字符串
        /// </summary>
        /// <returns></returns>
        private string GetBuySellFilterString()
        {
            // Each enabled switch appends its label plus a separator. Rows are matched with
            // Contains against this string, so a row's BuySellStr must be a substring of the
            // joined labels.
            StringBuilder filter = new StringBuilder();
            if (ActiveBuy) filter.Append("主力主买 | ");
            if (ActiveSell) filter.Append("主力主卖 | ");
            if (PassiveBuy) filter.Append("主力被买 | ");
            if (PassiveSell) filter.Append("主力被卖 | ");
            // Visible only when no switch is on, which leaves the built string empty.
            NoFilterVisibility = filter.ToString().IsNull() ? Visibility.Visible : Visibility.Collapsed;
            return filter.ToString();
        }

        /// <summary>
        /// Exports only the filtered DataSource rows, not all of LargerOrders. Columns 5 and 6 get
        /// the signal's type name and text when a signal's order matches the row on time, side,
        /// ZBD, quantity, price and trade index; otherwise they stay empty.
        /// </summary>
        public void Export()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("时间");
            dt.Columns.Add("性质");
            dt.Columns.Add("成交量");
            dt.Columns.Add("总金额");
            dt.Columns.Add("均价");
            dt.Columns.Add("信号类型");
            dt.Columns.Add("信号文案");
            var source = DataSource?.ToList();
            if (source.IsNull())
                return;
            source.ForEach(x =>
            {
                var row = dt.NewRow();
                row[0] = x.TimeStr;
                row[1] = x.BuySellStr;
                row[2] = x.TradeQtyStr;
                row[3] = x.TradeMoneyStr;
                row[4] = x.PriceStr;
                var signal = SignalDataSource.Find(p => p.LargerOrder.iTime == x.Time
                            && p.LargerOrder.iBSFlag == x.BSFlag
                            && p.LargerOrder.iZBD == x.ZBD
                            && p.LargerOrder.lTradeQty == x.TradeQty
                            && p.LargerOrder.fPrice == x.Price
                            && p.LargerOrder.lTradeIndex == x.TradeIndex);
                if (signal != null)
                {
                    row[5] = signal.SignalType.ToString();
                    row[6] = signal.SignalText;
                }
                dt.Rows.Add(row);
            });
            DataTableToCsv(dt);
            MessageLightDialog.ShowTip("导出成功", "提示", System.Windows.MessageBoxButton.OK);
        }

        /// <summary>
        /// Writes only if the user confirms a file, which is created or overwritten and written
        /// with Encoding.Default. The output is a header of column names, then one line per row.
        /// Each value is trimmed, joined by commas with the trailing comma cut off, and ended with
        /// a \n.
        /// </summary>
        private void DataTableToCsv(System.Data.DataTable table)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "CSV文件(*.csv)|*.csv";
            if (dlg.ShowDialog() == true)
            {

                string filename = dlg.FileName;
                string title = "";

                FileStream fs = new FileStream(filename, System.IO.FileMode.Create);
                StreamWriter sw = new StreamWriter(new BufferedStream(fs), System.Text.Encoding.Default);

                for (int i = 0; i < table.Columns.Count; i++)
                {
                    title += table.Columns[i].ColumnName + ",";
                }
                // Cutting the last character removes the final comma. Export always supplies seven
                // columns, so the string is never empty here.
                title = title.Substring(0, title.Length - 1) + "\n";
                sw.Write(title);
                foreach (System.Data.DataRow row in table.Rows)
                {
                    string line = "";
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        line += row[i].ToString().Trim() + ",";
                    }
                    line = line.Substring(0, line.Length - 1) + "\n";
                    sw.Write(line);
                }
                // Closing the writer flushes its buffered stream into the file before the file
                // stream is closed.
                sw.Close();
                fs.Close();
            }

        }
        #endregion
    }
}
