/*
 * Keeps a level-2 order book view for one security: up to five buy and five sell price levels with
 * their per-order queues, plus two rolling lists of individual order records. Price levels come
 * either from a service query (SetData(MQuote) calls InitData, and a timer then repeats InitData
 * every cycle) or from the first level of a quote snapshot (SetData(SecQuote)), and SourceInited
 * is raised with the side after each rebuild. Order records are seeded with 50 per side by
 * InitTransQueue, extended by pushes from an L2 order subscription and by LoadNextPage, and copied
 * into unfiltered backup lists. UpDateTrans rebuilds the visible lists from those backups. When
 * the quote level is Level1, the data entry points return before doing anything.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Collections.ObjectModel;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// Holds an L2 order subscription registered with this instance as owner, so Dispose or
    /// UnSubscribeTrans is needed to release it.
    /// </summary>
    public class OrderQueueViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Raised with Buy after AskList is rebuilt and with Sell after BidList is rebuilt, from
        /// whichever thread ran the rebuild (the service callback for queried levels, the caller
        /// for snapshot levels and Clear).
        /// </summary>
        public Action<QueueType> SourceInited;
        /// <summary>
        /// Built with 3000 and TimerLoop; StartTimer, StopTimer and Dispose drive it.
        /// </summary>
        TimerThread _timer;
        /// <summary>
        /// 0 while idle and 1 while TimerLoop is running InitData; it is changed only through
        /// Interlocked so that ticks cannot overlap.
        /// </summary>
        int _scanRunning;
        public System.Windows.Threading.Dispatcher _disaptcher;
        public OrderQueueViewModel()
        {
            // Every list is created here, so the callbacks and Clear can clear and add to them
            // without null checks.
            AskList = new List<QuoteL2GearModel>();
            BidList = new List<QuoteL2GearModel>();
            AskTransList = new ObservableCollection<L2TransOrderModel>();
            BidTransList = new ObservableCollection<L2TransOrderModel>();
            AskTransBackUpSource = new List<L2TransOrderModel>();
            BidTransBackUpSource = new List<L2TransOrderModel>();
            _timer = new TimerThread(3000, TimerLoop);
        }
        public string SecStockCode { get; set; }
        public float PreClosePrice { get; set; }
        /// <summary>
        /// Copied into each level model; both SetData overloads reset it to 2, and
        /// SetData(SecQuote) and InitTransQueue then overwrite it with the snapshot's iTpFlag.
        /// </summary>
        public int Digit { get; set; }

        private List<QuoteL2GearModel> _AskList;
        /// <summary>
        /// Filled with buy levels (titles start with 买) by GetBuyQueue, SetBuyQueue and Clear.
        /// </summary>
        public List<QuoteL2GearModel> AskList
        {
            get
            {
                return _AskList;
            }
            set
            {
                _AskList = value;
                OnPropertyChanged(() => AskList);
            }
        }
        private List<QuoteL2GearModel> _BidList;
        /// <summary>
        /// Filled with sell levels (titles start with 卖) by GetSellQueue, SetSellQueue and Clear.
        /// </summary>
        public List<QuoteL2GearModel> BidList
        {
            get
            {
                return _BidList;
            }
            set
            {
                _BidList = value;
                OnPropertyChanged(() => BidList);
            }
        }
        /// <summary>
        /// Stores the code and previous close from the snapshot, then loads five levels per side
        /// from the service and starts the refresh timer; the levels are not read from the snapshot
        /// itself.
        /// </summary>
        public void SetData(MQuote data)
        {
            SecQuote snapshot = null;
            Digit = 2;
            LoggerHelper.Logger.Debug(string.Format("【OrderQueueViewModel】:{0}&{1}", DataCenterContext.QuoteLevel, data?.Snapshot?.StockType));
            if (DataCenterContext.QuoteLevel == QuoteLevel.Level1)
            {
                return;
            }
            snapshot = data.Snapshot;
            if (snapshot == null)
            {
                LoggerHelper.Logger.Error(data.StockCode + "," + data.StockName + ":行情快照对象为空，无法执行页面切换证券操作！");
                return;
            }
            SecStockCode = snapshot.sDtSecCode;
            PreClosePrice = snapshot.fClose;
            // Index and bond securities keep the new code and close, but they get no level data
            // and do not start the timer.
            if (snapshot.StockType == E_SEC_TYPE.Index || snapshot.StockType == E_SEC_TYPE.Bond)
                return;
            InitData();
            StartTimer();
        }
        /// <summary>
        /// Fills only the first level of each side straight from the snapshot, with no service call
        /// and no timer start, and only for securities whose code maps to the A-share market.
        /// </summary>
        public void SetData(SecQuote data)
        {
            SecQuote snapshot = null;
            Digit = 2;
            if (DataCenterContext.QuoteLevel == QuoteLevel.Level1)
            {
                return;
            }
            // A non-A-share code returns here having changed only Digit; a null snapshot passes
            // this check and is logged below.
            if (data != null && ComponetConvert.GetMarketType(data.SecCode) != E_MARKET_TYPE.AShare) return;
            snapshot = data;
            if (snapshot == null)
            {
                LoggerHelper.Logger.Error(data?.StockCode + "," + data?.sSecName + ":行情快照对象为空，无法执行页面切换证券操作！");
                return;
            }
            Digit = snapshot.iTpFlag;
            SecStockCode = snapshot.sDtSecCode;
            PreClosePrice = snapshot.fClose;
            if (snapshot.StockType == E_SEC_TYPE.Index || snapshot.StockType == E_SEC_TYPE.Bond)
                return;
            // If vBuyp is null or empty, the price falls back to 0.
            var bp1 = snapshot?.vBuyp?.FirstOrDefault() ?? 0;
            var bidCount = snapshot?.iActualBidOrderNum ?? 0;
            long bidVol = 0;
            // The first level volume is scaled by 100, so vBuyv[0] = 12 gives an OrderVolume of
            // 1200; if the volume list is missing or empty, the volume stays 0.
            if (snapshot.vBuyv?.Count > 0)
            {
                bidVol = snapshot.vBuyv[0] * 100;
            }
            SetBuyQueue(snapshot?.vBidOrderQueue, bp1, bidCount, bidVol);

            var sp1 = snapshot?.vSellp?.FirstOrDefault() ?? 0;
            long sellVol = 0;
            if (snapshot.vSellv?.Count > 0)
            {
                sellVol = snapshot.vSellv[0] * 100;
            }
            var offeCount = snapshot?.iActualOfferOrderNum ?? 0;
            SetSellQueue(snapshot?.vOfferOrderQueue, sp1, offeCount, sellVol);
        }
        /// <summary>
        /// Issues both level queries; the lists are cleared and refilled only inside the result
        /// callbacks.
        /// </summary>
        public void InitData()
        {
            GetBuyQueue();
            GetSellQueue();
        }

        /// <summary>
        /// The plain read is a fast exit, and CompareExchange claims the flag atomically so that
        /// only one tick runs at a time. Exceptions are logged rather than thrown, and the finally
        /// block releases the flag, so later ticks still run.
        /// </summary>
        void TimerLoop()
        {
            if (_scanRunning > 0) return;
            if (Interlocked.CompareExchange(ref _scanRunning, 1, 0) != 0) return;
            try
            {
                InitData();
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

        private void GetBuyQueue()
        {
            // Side flag 0 with levels 1 to 5 and the per-order detail queue.
            var req = new QueryPCThousandQuoteReq()
            {
                sDtSecCode = SecStockCode,
                iBsflag = 0,
                bRetDetailQueue = true,
                iLevelStart = 1,
                iLevelEnd = 5
            };
            // The callback clears AskList before refilling it, and it reads Digit and
            // PreClosePrice as they are when the result arrives.
            DataCenterContext.Get<IQuoteService>().GetPCThousandQuote(req, result =>
            {
                AskList.Clear();
                // Counts from 1 so that the first level is titled 买一; GetChineseNo maps any index
                // past 5 back to 一.
                int index = 1;
                result?.Data?.vBuyLevelInfo?.ForEach(x =>
                {
                    var item = new QuoteL2GearModel()
                    {
                        Title = $"买{GetChineseNo(index)}",
                        Price = x.fLevelPx,
                        OrderVolume = x.lLevelVol,
                        OrderCount = x.iQueueCnt,
                        Digit = Digit,
                        DetailQueue = x.vDetailQueue,
                        PreClosePrice = PreClosePrice
                    };
                    AskList.Add(item);
                    index++;
                });
                // An empty or failed result still leaves one row with a NaN price and zero counts,
                // so the buy side is never empty after a query.
                if (AskList.Count == 0)
                {
                    AskList.Add(new QuoteL2GearModel()
                    {
                        Title = $"买一",
                        Price = float.NaN,
                        OrderVolume = 0,
                        OrderCount = 0,
                        DetailQueue = null,
                        PreClosePrice = PreClosePrice
                    });
                }

                SourceInited?.Invoke(QueueType.Buy);
            });
        }

        /// <summary>
        /// Replaces AskList with a single level whose detail queue is built from plain volumes. For
        /// example, data [300, 100] gives two OrderInfo entries that carry only lOrderVol; null
        /// data leaves an empty queue.
        /// </summary>
        private void SetBuyQueue(List<int> data, float price, int orderCount, long handCount)
        {
            AskList.Clear();
            var item = new QuoteL2GearModel()
            {
                Title = $"买一",
                DetailQueue = new List<OrderInfo>(),
                OrderCount = orderCount,
                Price = price,
                Digit = Digit,
                PreClosePrice = PreClosePrice,
                OrderVolume = handCount
            };
            AskList.Add(item);
            data?.ForEach(x =>
            {
                var orderInfo = new OrderInfo
                {
                    lOrderVol = x
                };
                item.DetailQueue.Add(orderInfo);
            });
            SourceInited?.Invoke(QueueType.Buy);
        }

        private void GetSellQueue()
        {
            // Same request as GetBuyQueue except for side flag 1, and the results go into BidList.
            var req = new QueryPCThousandQuoteReq()
            {
                sDtSecCode = SecStockCode,
                iBsflag = 1,
                bRetDetailQueue = true,
                iLevelStart = 1,
                iLevelEnd = 5
            };

            DataCenterContext.Get<IQuoteService>().GetPCThousandQuote(req, result =>
            {
                BidList.Clear();
                int index = 1;
                result?.Data?.vSellLevelInfo?.ForEach(x =>
                {
                    var item = new QuoteL2GearModel()
                    {
                        Title = $"卖{GetChineseNo(index)}",
                        Price = x.fLevelPx,
                        OrderVolume = x.lLevelVol,
                        OrderCount = x.iQueueCnt,
                        Digit = Digit,
                        DetailQueue = x.vDetailQueue,
                        PreClosePrice = PreClosePrice
                    };
                    BidList.Add(item);
                    index++;
                });
                // The placeholder row keeps the sell side non-empty when no levels come back.
                if (BidList.Count == 0)
                {
                    BidList.Add(new QuoteL2GearModel()
                    {
                        Title = $"卖一",
                        Price = float.NaN,
                        OrderVolume = 0,
                        Digit = 2,
                        OrderCount = 0,
                        DetailQueue = null,
                        PreClosePrice = PreClosePrice
                    });
                }

                SourceInited?.Invoke(QueueType.Sell);
            });
        }
        /// <summary>
        /// Mirror of SetBuyQueue for the sell side, writing into BidList.
        /// </summary>
        private void SetSellQueue(List<int> data, float price, int orderCount, long handCount)
        {
            BidList.Clear();
            var item = new QuoteL2GearModel()
            {
                Title = $"卖一",
                DetailQueue = new List<OrderInfo>(),
                OrderCount = orderCount,
                Price = price,
                PreClosePrice = PreClosePrice,
                Digit = Digit,
                OrderVolume = handCount
            };
            BidList.Add(item);
            data?.ForEach(x =>
            {
                var orderInfo = new OrderInfo
                {
                    lOrderVol = x
                };
                item.DetailQueue.Add(orderInfo);
            });
            SourceInited?.Invoke(QueueType.Sell);
        }

        /// <summary>
        /// Resets each side to one row priced 0 (not NaN as in the query placeholders) and raises
        /// both events. It does not stop the timer or touch the order record lists.
        /// </summary>
        public void Clear()
        {
            AskList.Clear();
            BidList.Clear();
            var askItem = new QuoteL2GearModel()
            {
                Title = $"卖一",
                DetailQueue = new List<OrderInfo>(),
                OrderCount = 0,
                Price = 0,
                PreClosePrice = 0,
                Digit = 2,
                OrderVolume = 0
            };
            BidList.Add(askItem);
            var bidItem = new QuoteL2GearModel()
            {
                Title = $"买一",
                DetailQueue = new List<OrderInfo>(),
                OrderCount = 0,
                Price = 0,
                Digit = 2,
                PreClosePrice = 0,
                OrderVolume = 0
            };
            AskList.Add(bidItem);
            SourceInited?.Invoke(QueueType.Buy);
            SourceInited?.Invoke(QueueType.Sell);
        }

        public void StopTimer()
        {
            _timer.Wait();
        }
        public void StartTimer()
        {
            _timer.Start();
        }

        /// <summary>
        /// Maps 1 to 5 to the numerals 一 to 五; any other value, including 0 and 6, also gives 一.
        /// </summary>
        private string GetChineseNo(int index)
        {
            string chineseNo = string.Empty;
            switch (index)
            {
                case 1:
                    chineseNo = "一";
                    break;
                case 2:
                    chineseNo = "二";
                    break;
                case 3:
                    chineseNo = "三";
                    break;
                case 4:
                    chineseNo = "四";
                    break;
                case 5:
                    chineseNo = "五";
                    break;
                default:
                    chineseNo = "一";
                    break;
            }
            return chineseNo;
        }

        /// <summary>
        /// While true, pushed records are still stored in the backups but are not inserted into the
        /// visible lists; TransClear sets it back to false.
        /// </summary>
        public bool IsStop { get; set; }

        #region 逐笔成交队列
        private string _ResourceKey;
        public string ResourceKey
        {
            get
            {
                return _ResourceKey;
            }
            set
            {
                _ResourceKey = value;
                OnPropertyChanged(() => ResourceKey);
            }
        }

        private ObservableCollection<L2TransOrderModel> _AskTransList;
        public ObservableCollection<L2TransOrderModel> AskTransList
        {
            get
            {
                return _AskTransList;
            }
            set
            {
                _AskTransList = value;
                OnPropertyChanged(() => AskTransList);
            }
        }
        /// <summary>
        /// Unfiltered history for side 0. It is the source for the OrderIndex duplicate checks, the
        /// page offset in LoadNextPage and the filter rebuilds in UpDateTrans.
        /// </summary>
        public List<L2TransOrderModel> AskTransBackUpSource { get; set; }

        private ObservableCollection<L2TransOrderModel> _BidTransList;
        public ObservableCollection<L2TransOrderModel> BidTransList
        {
            get
            {
                return _BidTransList;
            }
            set
            {
                _BidTransList = value;
                OnPropertyChanged(() => BidTransList);
            }
        }
        public List<L2TransOrderModel> BidTransBackUpSource { get; set; }
        /// <summary>
        /// Switches the order record stream to the snapshot's security: it drops the old
        /// subscription, loads the first page per side for non-index, non-bond types, then
        /// subscribes for the new code.
        /// </summary>
        public void InitTransQueue(MQuote data)
        {
            SecQuote snapshot = null;
            if (DataCenterContext.QuoteLevel == QuoteLevel.Level1)
            {
                return;
            }
            // Must run before SecStockCode is overwritten below, because UnSubscribeTrans
            // unsubscribes whatever code is stored at the time it is called.
            UnSubscribeTrans();
            snapshot = data.Snapshot;
            LoggerHelper.Logger.Debug(string.Format("【OrderQueueViewModel】:{0}", DataCenterContext.QuoteLevel));
            if (snapshot == null)
            {
                LoggerHelper.Logger.Error(data.StockCode + "," + data.StockName + ":行情快照对象为空，无法执行页面切换证券操作！");
                return;
            }
            SecStockCode = snapshot.sDtSecCode;
            PreClosePrice = snapshot.fClose;
            Digit = snapshot.iTpFlag;
            if (snapshot.StockType != E_SEC_TYPE.Index && snapshot.StockType != E_SEC_TYPE.Bond)
            {
                GetBugTrans();
                GetSellTrans();
            }
            // The subscription is made even for index and bond securities, which get no initial
            // page.
            QuoteCore.SubscribeL2Order(snapshot.sDtSecCode, this, QuoteCallBack);
            LoggerHelper.SocketLogger.Trace(string.Format("【OrderQueueViewModel 添加L2Order订阅】:{0},{1}",
                SecStockCode, DataCenterContext.QuoteLevel));
        }
        /// <summary>
        /// Does nothing but log when no code is stored yet.
        /// </summary>
        public void UnSubscribeTrans()
        {
            if (!string.IsNullOrEmpty(SecStockCode))
            {
                QuoteCore.UnSubscribeL2Order(SecStockCode, this, QuoteCallBack);
            }
            LoggerHelper.SocketLogger.Trace(string.Format("【OrderQueueViewModel 取消L2Order订阅】:{0},{1}",
                SecStockCode, DataCenterContext.QuoteLevel));
        }

        /// <summary>
        /// Static, so inserts into the display and backup lists are serialized across every
        /// instance of this class, not just this one.
        /// </summary>
        private static readonly object lockObject = new object();
        /// <summary>
        /// Pushes for any code other than SecStockCode are dropped, which ignores late messages for
        /// a previous security. OrderVolume is lVolume / 100 while Money uses the raw volume: for
        /// example, lVolume 25050 at 10.5 gives OrderVolume 250 and Money 263025.
        /// </summary>
        private void QuoteCallBack(L2Order obj)
        {
            LoggerHelper.SocketLogger.Trace(string.Format("【OrderQueueViewModel.QuoteCallBack】:{0},{1}",
                obj?.sDtSecCode, DataCenterContext.QuoteLevel));
            if (string.IsNullOrEmpty(SecStockCode)) return;
            if (obj == null) return;
            if (!SecStockCode.Equals(obj.sDtSecCode)) return;
            obj.vOrderDesc?.ForEach(x =>
            {
                if (x == null) return;
                var model = new L2TransOrderModel
                {
                    Price = x.fPrice,
                    OrderVolume = x.lVolume / 100,
                    OrderIndex = x.iOrderIndex,
                    PreClosePrice = PreClosePrice,
                    Date = DateTimeUtil.ConvertFromDate(x.iDate.ToString())
                };
                var time = DateTimeUtil.ConvertFromHHmmssfff(x.iTime.ToString());
                model.Display = time.ToString("HH:mm:ss");
                model.Money = model.Price * x.lVolume;
                // Each record is queued separately on the application dispatcher, and the
                // duplicate check runs inside that action, so it sees records added by actions
                // queued before it.
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Flag 0 goes to the Ask lists and flag 1 to the Bid lists; any other flag is
                    // dropped.
                    switch (x.iBSFlag)
                    {
                        case 0:
                            // The check is made against the backup rather than the visible list,
                            // because the visible list is filtered and capped and may not contain
                            // records already received.
                            if (AskTransBackUpSource.FirstOrDefault(y => y.OrderIndex == model.OrderIndex) != null) return;
                            DataSourceAddTransDesc(model, AskTransList, !IsStop);
                            BackupDataSourceAddTransDesc(model, AskTransBackUpSource);
                            break;
                        case 1:
                            if (BidTransBackUpSource.FirstOrDefault(y => y.OrderIndex == model.OrderIndex) != null) return;
                            DataSourceAddTransDesc(model, BidTransList, !IsStop);
                            BackupDataSourceAddTransDesc(model, BidTransBackUpSource);
                            break;
                        default:
                            break;
                    }
                }));

            });
        }

        /// <summary>
        /// Requests the first 50 side-0 records. On the dispatcher, the callback clears the visible
        /// list and the backup, then appends the records in the order they were returned.
        /// </summary>
        private void GetBugTrans()
        {
            var req = new OrderReq()
            {
                sDtSecCode = SecStockCode,
                iStartxh = 0,
                iWantnum = 50,
                iOrderType = 0
            };
            DataCenterContext.Get<IQuoteService>().Get_Level2Order(req, result =>
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    AskTransList.Clear();
                    AskTransBackUpSource.Clear();
                    var data = result?.Data?.tL2Order;
                    if (data == null) return;
                    // Records already present in the backup are skipped; the others are filtered
                    // into the visible list and always appended to the backup.
                    data.vOrderDesc.ForEach(x =>
                    {
                        var model = new L2TransOrderModel
                        {
                            Price = x.fPrice,
                            OrderVolume = x.lVolume / 100,
                            OrderIndex = x.iOrderIndex,
                            PreClosePrice = PreClosePrice,
                            Date = DateTimeUtil.ConvertFromDate(x.iDate.ToString())
                        };
                        var time = DateTimeUtil.ConvertFromHHmmssfff(x.iTime.ToString());
                        model.Display = time.ToString("HH:mm:ss");
                        model.Money = model.Price * x.lVolume;
                        if (AskTransBackUpSource.FirstOrDefault(y => y.OrderIndex == model.OrderIndex) != null) return;
                        DataSourceAddTrans(model, AskTransList);
                        AskTransBackUpSource.Add(model);
                    });
                }));
            });
        }
        /// <summary>
        /// Appends the model unless its OrderIndex is already in the list or it fails the filter.
        /// An Amount of 0 passes everything. Hand compares OrderVolume to Amount. Money compares
        /// against Amount × 10000, so an Amount of 50 needs Money of at least 500000. Null or
        /// unknown types pass everything, and no size cap is applied here.
        /// </summary>
        private void DataSourceAddTrans(L2TransOrderModel model, IList<L2TransOrderModel> source)
        {
            if (source.FirstOrDefault(x => x.OrderIndex == model.OrderIndex) != null)
                return;
            if (Amount == 0)
            {
                source.Add(model);
                return;
            }
            switch (TransType)
            {
                case TransType.Hand:
                    if (model.OrderVolume >= Amount)
                    {
                        source.Add(model);
                        return;
                    }
                    break;
                case TransType.Money:
                    if (model.Money >= (Amount * 10000))
                    {
                        source.Add(model);
                        return;
                    }
                    break;
                case TransType.Null:
                default:
                    source.Add(model);
                    break;
            }
        }
        /// <summary>
        /// Inserts at the front so that the newest push is shown first. It does no duplicate check
        /// of its own, because the callers check the backup first, and it does nothing when needAdd
        /// is false.
        /// </summary>
        private void DataSourceAddTransDesc(L2TransOrderModel model, IList<L2TransOrderModel> source, bool needAdd = true)
        {
            lock (lockObject)
            {
                if (needAdd)
                {
                    if (Amount == 0)//不带过滤条件添加
                    {
                        source.Insert(0, model);
                    }
                    else//带过滤条件添加
                    {
                        switch (TransType)
                        {
                            case TransType.Hand:
                                if (model.OrderVolume >= Amount)
                                {
                                    source.Insert(0, model);
                                }
                                break;
                            case TransType.Money:
                                if (model.Money >= (Amount * 10000))
                                {
                                    source.Insert(0, model);
                                }
                                break;
                            case TransType.Null:
                            default:
                                source.Insert(0, model);
                                break;
                        }
                    }
                    // Removes only one item from the end, so the list is held at MaxShowAmount
                    // only if it held at most that many before this insert; lists filled by
                    // appending can be longer.
                    if (source.Count > MaxShowAmount)
                    {
                        var last = source.LastOrDefault();
                        if (last != null)
                        {
                            source.Remove(last);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the newest record at the front and trims one item from the end once the list
        /// exceeds 500.
        /// </summary>
        private void BackupDataSourceAddTransDesc(L2TransOrderModel model, IList<L2TransOrderModel> source)
        {

            lock (lockObject)
            {
                source.Insert(0, model);
                if (source.Count > MaxBackupAmount)
                {
                    var last = source.LastOrDefault();
                    if (last != null)
                    {
                        source.Remove(last);
                    }
                }

            }
        }

        /// <summary>
        /// Mirror of GetBugTrans with order type 1, filling BidTransList and BidTransBackUpSource.
        /// </summary>
        private void GetSellTrans()
        {
            var req = new OrderReq()
            {
                sDtSecCode = SecStockCode,
                iStartxh = 0,
                iWantnum = 50,
                iOrderType = 1
            };
            DataCenterContext.Get<IQuoteService>().Get_Level2Order(req, result =>
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    BidTransList.Clear();
                    BidTransBackUpSource.Clear();
                    var data = result?.Data?.tL2Order;
                    if (data == null) return;
                    data.vOrderDesc.ForEach(x =>
                    {
                        var model = new L2TransOrderModel
                        {
                            Price = x.fPrice,
                            OrderVolume = x.lVolume / 100,
                            OrderIndex = x.iOrderIndex,
                            PreClosePrice = PreClosePrice,
                            Date = DateTimeUtil.ConvertFromDate(x.iDate.ToString())
                        };
                        var time = DateTimeUtil.ConvertFromHHmmssfff(x.iTime.ToString());
                        model.Display = time.ToString("HH:mm:ss");
                        model.Money = model.Price * x.lVolume;
                        if (BidTransBackUpSource.FirstOrDefault(y => y.OrderIndex == model.OrderIndex) != null) return;
                        DataSourceAddTrans(model, BidTransList);
                        BidTransBackUpSource.Add(model);
                    });
                }));
            });
        }

        /// <summary>
        /// The backups are cleared at once on the calling thread, while the visible lists are
        /// cleared later on the dispatcher, so for a short time a visible list can still show
        /// records that its backup no longer holds.
        /// </summary>
        public void TransClear()
        {
            AskTransBackUpSource.Clear();
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                AskTransList.Clear();
            }));

            BidTransBackUpSource.Clear();
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                BidTransList.Clear();
            }));

            IsStop = false;
        }

        const int LargeAmount = 500;
        const int MaxShowAmount = 100;//显示最大数量
        const int MaxBackupAmount = 500;//备份保留最大数量
        /// <summary>
        /// Filter threshold: a hand count for Hand, or units of 10000 of Money for Money; 0 turns
        /// filtering off.
        /// </summary>
        public int Amount { get; set; }
        public TransType TransType { get; set; }

        /// <summary>
        /// A negative amount keeps the current Amount; otherwise the decimal is truncated, so 12.7
        /// becomes 12. Each side is rebuilt in backup order into a fresh list through
        /// DataSourceAddTrans, then pushed onto its visible collection with UpdateEx. The rebuilt
        /// lists are not cut to MaxShowAmount.
        /// </summary>
        public void UpDateTrans(TransType type, decimal amount)
        {
            if (amount >= 0)
            {
                Amount = (int)amount;
            }
            TransType = type;
            // If both sides' backups are empty, there is nothing to rebuild; otherwise both
            // sides are rebuilt, an empty side simply yielding an empty list.
            if (!(BidTransBackUpSource?.Count > 0) && !(AskTransBackUpSource?.Count > 0)) return;
            var tempBidSource = new List<L2TransOrderModel>();
            var tempAskSource = new List<L2TransOrderModel>();
            BidTransBackUpSource?.ForEach(x =>
            {
                DataSourceAddTrans(x, tempBidSource);
            });
            BidTransList.UpdateEx(tempBidSource, false);
            AskTransBackUpSource?.ForEach(x =>
            {
                DataSourceAddTrans(x, tempAskSource);
            });
            AskTransList.UpdateEx(tempAskSource, false);
        }

        public void RefreshTrans()
        {
            // Passing -1 re-applies the current TransType and Amount without changing them.
            UpDateTrans(TransType, -1);
        }

        /// <summary>
        /// The offset is the number of records already held for that side; for example, 50
        /// backed-up records request 50 more starting at 50. Results are appended after the
        /// existing records.
        /// </summary>
        public void LoadNextPage(bool isSell = false)
        {
            int? iStartxh = 0;
            var iOrderType = 0;
            if (isSell)
            {
                iOrderType = 1;
                iStartxh = BidTransBackUpSource.Count;
            }
            else
            {
                iStartxh = AskTransBackUpSource.Count;
            }

            if (iStartxh == null) return;
            var req = new OrderReq()
            {
                sDtSecCode = SecStockCode,
                iStartxh = iStartxh.Value,
                iWantnum = 50,
                iOrderType = iOrderType
            };
            DataCenterContext.Get<IQuoteService>().Get_Level2Order(req, result =>
            {
                var data = result?.Data?.tL2Order;
                if (data == null) return;
                data.vOrderDesc.ForEach(x =>
                {
                    var model = new L2TransOrderModel
                    {
                        Price = x.fPrice,
                        OrderVolume = x.lVolume / 100,
                        OrderIndex = x.iOrderIndex,
                        PreClosePrice = PreClosePrice,
                        Date = DateTimeUtil.ConvertFromDate(x.iDate.ToString())
                    };
                    var time = DateTimeUtil.ConvertFromHHmmssfff(x.iTime.ToString());
                    model.Display = time.ToString("HH:mm:ss");
                    model.Money = model.Price * x.lVolume;
                    // Each record is dispatched on its own, and records whose OrderIndex is
                    // already held are dropped, so overlapping pages add nothing twice.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (isSell)
                        {
                            if (BidTransBackUpSource.FirstOrDefault(y => y.OrderIndex == model.OrderIndex) != null)
                                return;
                            DataSourceAddTrans(model, BidTransList);
                            BidTransBackUpSource.Add(model);
                        }
                        else
                        {
                            if (AskTransBackUpSource.FirstOrDefault(y => y.OrderIndex == model.OrderIndex) != null)
                                return;
                            DataSourceAddTrans(model, AskTransList);
                            AskTransBackUpSource.Add(model);
                        }
                    }));
                });
            });
        }

        #endregion

        /// <summary>
        /// Unsubscribes whatever code is current and aborts the refresh timer.
        /// </summary>
        public void Dispose()
        {
            QuoteCore.UnSubscribeL2Order(SecStockCode, this, QuoteCallBack);
            _timer.Abort();
        }
    }
}
