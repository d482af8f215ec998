/*
 * Builds a list of sector surge alerts for a board-type security and keeps it refreshed. A
 * TimerThread runs TimerLoop, which lets only one scan run at a time and calls QueryLive.
 * QueryLive asks the quote calculation service for live market events, keeps four event types and
 * turns each into a DataModel holding its leading Stock rows. It then posts the finished list to
 * the dispatcher, which replaces DataSource. NextPage requests events from the time of the last
 * shown row and appends them, InitData starts the timer only for board quotes, and Dispose aborts
 * it.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 市场异动小雷达查询 viewmodel
    /// </summary>
    public class QuoteStealViewModel : ViewModelBase, IDisposable
    {
        private TimerThread _timer;
        /// <summary>
        /// Zero when idle and one while a scan runs; it is changed only through Interlocked so that
        /// overlapping timer ticks cannot start a second scan.
        /// </summary>
        private int _scanRunning = 0;

        private SecQuote _quote;

        /// <summary>
        /// DataSource changes are posted through this dispatcher so that the collection is touched
        /// on that dispatcher's thread rather than on the service callback's thread.
        /// </summary>
        private System.Windows.Threading.Dispatcher _dispatcher;

        public ObservableCollection<DataModel> DataSource { get; set; }

        /// <summary>
        /// Takes the calling thread's dispatcher, so this constructor must run on the thread that
        /// owns the bound view for updates to reach it.
        /// </summary>
        public QuoteStealViewModel() : this(System.Windows.Threading.Dispatcher.CurrentDispatcher)
        {
        }

        public QuoteStealViewModel(System.Windows.Threading.Dispatcher dispatcher)
        {
            this._dispatcher = dispatcher;
            // The timer is created here but not started; InitData decides whether it runs.
            _timer = new TimerThread(60000, TimerLoop);
            DataSource = new ObservableCollection<DataModel>();
        }

        public void Dispose()
        {
            _timer.Abort();
        }

        /// <summary>
        /// The timer is started only for a non-null quote of board type, and a null or any other
        /// type calls Wait instead. DataSource is not cleared when the quote changes.
        /// </summary>
        public void InitData(SecQuote quote)
        {
            _quote = quote;
            if(_quote != null && _quote.StockType == E_SEC_TYPE.E_ST_BOARD)
            {
                _timer.Start();
            }
            else
            {
                _timer.Wait();
            }
        }

        private void TimerLoop()
        {
            // This cheap read skips a busy tick. The CompareExchange below is the real guard,
            // because only the caller that swaps 0 to 1 runs the scan.
            if (_scanRunning > 0) return;

            if (System.Threading.Interlocked.CompareExchange(ref _scanRunning, 1, 0) == 0)
            {
                try
                {
                    QueryLive();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    // Clearing the flag in finally means an exception from QueryLive does not
                    // block every later tick.
                    System.Threading.Interlocked.Exchange(ref _scanRunning, 0);
                }
            }
        }

        private void QueryLive()
        {
            // iType 1 with no iTime asks for the latest events; NextPage sends the same request
            // with an iTime.
            GetLiveExReq req = new GetLiveExReq()
            {
                iType = 1
            };
            var service = DataCenterContext.Get<IQuoteCalcService>();
            service.GetLiveEx(req, (result) =>
            {
                // A null anywhere in the chain leaves liveData null, and then nothing is shown or
                // changed. Only event types 5, 8, 14 and 12 are kept.
                var liveData = result?.Data?.vMarketLive?
                              .Where(x => x.iType == 5 || x.iType == 8 || x.iType == 14 || x.iType == 12)
                              .ToList();
                if (liveData != null)
                {
                    List<DataModel> sources = new List<DataModel>();
                    foreach (var item in liveData)
                    {
                        // Events without a sector name are dropped before any row is built.
                        if (string.IsNullOrEmpty(item.stChangeMsg.stSec.sSecName))
                            continue;

                        var data = new DataModel();
                        data.RawTime = item.iTime;
                        data.Time = DateTimeUtil.GetDateTime(item.iTime).ToString("HH:mm");
                        data.Msg = "板块急速";
                        data.PlateStock = item.stChangeMsg.stSec.sDtSecCode;
                        data.PlateStockName = item.stChangeMsg.stSec.sSecName;
                        // Names of seven or more characters put the direction word in MsgTemp and
                        // leave Msg as the base text. A four-character name with iMsgType 0
                        // instead gives Msg "板块急速拉升" and no MsgTemp. Any other iMsgType adds no
                        // word in either case.
                        if (data.PlateStockName.Length >= 7)
                        {
                            if (item.iMsgType == 0)
                            {
                                data.MsgTemp = "拉升";
                            }
                            else if (item.iMsgType == 1)
                            {
                                data.MsgTemp = "下跌";
                            }
                        }
                        else
                        {
                            if (item.iMsgType == 0)
                            {
                                data.Msg += "拉升";
                            }
                            else if (item.iMsgType == 1)
                            {
                                data.Msg += "下跌";
                            }
                        }

                        // iMsgType 0 or 2 gets the up color, and every other value gets the down
                        // color.
                        data.PlateStockColor = (item.iMsgType == 0 || item.iMsgType == 2) ? ControlsLibrary.ConvertConst.upColor : ControlsLibrary.ConvertConst.downColor;

                        List<Stock> stocks = new List<Stock>();
                        foreach (var stockItem in item.stChangeMsg?.vFrontItem)
                        {
                            var stock = new Stock();
                            stock.StockCode = stockItem.stSec.sDtSecCode;
                            stock.StockName = stockItem.stSec.sSecName;
                            // A positive value gets an explicit plus sign: 3.456 gives "+3.46%",
                            // -1.2 gives "-1.20%", and 0 gives "0.00%" with the down color.
                            stock.QuoteChange = stockItem.fUpPct > 0 ? "+" + stockItem.fUpPct.ToString("F2") + "%" : stockItem.fUpPct.ToString("F2") + "%";
                            stock.StockColor = stockItem.fUpPct > 0 ? ControlsLibrary.ConvertConst.upColor : ControlsLibrary.ConvertConst.downColor;
                            stocks.Add(stock);
                        }
                        data.Stocks = stocks;

                        sources.Add(data);
                    }

                    // The rows are built off the dispatcher thread, and only the finished list is
                    // handed over.
                    _dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Rows are sorted on the zero-padded HH:mm text, so string order matches
                        // clock order within one day. Because the sort is stable, events in the
                        // same minute keep the service's order.
                        DataSource.UpdateEx(sources.OrderByDescending(x => x.Time).ToList());
                    }));
                }
            });
        }

        /// <summary>
        /// Pages backwards from the last row's RawTime. An empty DataSource returns at once with no
        /// request.
        /// </summary>
        public void NextPage()
        {
            if (DataSource.Count <= 0)
                return;

            var last = DataSource.Last();
            if (last == null)
                return;

            var time = last.RawTime;
            GetLiveExReq req = new GetLiveExReq()
            {
                iType = 1,
                iTime = Convert.ToInt32(time)
            };
            var service = DataCenterContext.Get<IQuoteCalcService>();
            service.GetLiveEx(req, (result) =>
            {
                // The filtering and row building repeat QueryLive's, so a change to one must be
                // made in both.
                var liveData = result?.Data?.vMarketLive?
                              .Where(x => x.iType == 5 || x.iType == 8 || x.iType == 14 || x.iType == 12)
                              .ToList();
                if (liveData != null)
                {
                    List<DataModel> sources = new List<DataModel>();
                    foreach (var item in liveData)
                    {
                        if (string.IsNullOrEmpty(item.stChangeMsg.stSec.sSecName))
                            continue;

                        var data = new DataModel();
                        data.RawTime = item.iTime;
                        data.Time = DateTimeUtil.GetDateTime(item.iTime).ToString("HH:mm");
                        data.Msg = "板块急速";
                        data.PlateStock = item.stChangeMsg.stSec.sDtSecCode;
                        data.PlateStockName = item.stChangeMsg.stSec.sSecName;
                        if (data.PlateStockName.Length >= 7)
                        {
                            if (item.iMsgType == 0)
                            {
                                data.MsgTemp = "拉升";
                            }
                            else if (item.iMsgType == 1)
                            {
                                data.MsgTemp = "下跌";
                            }
                        }
                        else
                        {
                            if (item.iMsgType == 0)
                            {
                                data.Msg += "拉升";
                            }
                            else if (item.iMsgType == 1)
                            {
                                data.Msg += "下跌";
                            }
                        }

                        data.PlateStockColor = (item.iMsgType == 0 || item.iMsgType == 2) ? ControlsLibrary.ConvertConst.upColor : ControlsLibrary.ConvertConst.downColor;

                        List<Stock> stocks = new List<Stock>();
                        foreach (var stockItem in item.stChangeMsg?.vFrontItem)
                        {
                            var stock = new Stock();
                            stock.StockCode = stockItem.stSec.sDtSecCode;
                            stock.StockName = stockItem.stSec.sSecName;
                            stock.QuoteChange = stockItem.fUpPct > 0 ? "+" + stockItem.fUpPct.ToString("F2") + "%" : stockItem.fUpPct.ToString("F2") + "%";
                            stock.StockColor = stockItem.fUpPct > 0 ? ControlsLibrary.ConvertConst.upColor : ControlsLibrary.ConvertConst.downColor;
                            stocks.Add(stock);
                        }
                        data.Stocks = stocks;

                        sources.Add(data);
                    }

                    _dispatcher.BeginInvoke(new Action(() =>
                    {
                        // New rows are appended after the existing ones in descending time order,
                        // with no check against rows already shown.
                        foreach (var item in sources.OrderByDescending(x => x.Time))
                        {
                            DataSource.Add(item);
                        }
                    }));
                }
            });
        }
    }

    /// <summary>
    /// One alert row. RawTime keeps the service's time value for paging, and Time holds its HH:mm
    /// text for display.
    /// </summary>
    public class DataModel
    {
        /// <summary>
        /// Holds the direction word only when the sector name is seven or more characters long;
        /// otherwise that word is part of Msg.
        /// </summary>
        public string MsgTemp { get; set; }
        public string Msg { get; set; }
        public string Time { get; set; }
        public long RawTime { get; set; }
        public string PlateStock { get; set; }
        public string PlateStockName { get; set; }
        public System.Windows.Media.Brush PlateStockColor { get; set; }
        public List<Stock> Stocks { get; set; }
    }

    /// <summary>
    /// One leading stock under an alert, with its signed percentage text and the color picked from
    /// its sign.
    /// </summary>
    public class Stock
    {
        public string StockName { get; set; }
        public string StockCode { get; set; }
        public string QuoteChange { get; set; }
        public System.Windows.Media.Brush StockColor { get; set; }
    }
}
