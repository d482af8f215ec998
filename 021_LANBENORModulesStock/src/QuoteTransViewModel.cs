/*
 * Keeps two buffers for one security, tick rows in TradeBackUpSource and per-trade rows in
 * TransBackUpSource, and copies windows of them into the bound collections TradeSource,
 * TransSource and RevertSource. SetData or RestartData clears everything and calls InitStockTick,
 * which loads the tick history and then calls InitStockTrans for trade history; InitStockTrans
 * then subscribes to live L2 tick and trade pushes. The push callbacks add to the buffers under
 * _Sync and refresh the windows, with tick refreshes queued on the UI dispatcher. TransLocator
 * marks the trades of a chosen tick as selected, fetching them when the window lacks them, and
 * GetTransForPause resizes a paused window around that selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Modules.Stock.Model;
using LANBENOR.Utility;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// Buffers are changed and copied under _Sync while pushes and service callbacks arrive.
    /// Dispose removes the two push subscriptions that Subscribe registers.
    /// </summary>
    public class QuoteTransViewModel : ViewModelBase,IDisposable
    {
        private ObservableCollection<QuoteTickModel> _tradeSource;

        /// <summary>
        /// Set to Visible by RefreshTrade when new ticks arrive while the window's bottom row is
        /// more than five rows from the end of the buffer. Every call to RefreshTrade(int, bool)
        /// and to ScrollBottomOfTrade collapses it again.
        /// </summary>
        private Visibility _AndMoreVisibility;

        /// <summary>
        /// Raised after TradeSource has been replaced by either RefreshTrade overload or by
        /// ScrollBottomOfTrade.
        /// </summary>
        public EventHandler TradeInited;

        /// <summary>
        /// Raised after a trade push has refreshed both windows while EnableUpdateTrans is true,
        /// and after InitStockTrans has finished loading history.
        /// </summary>
        public EventHandler TransInited;

        /// <summary>
        /// Raised at the end of TransLocator, but only when ViewRowCount is positive.
        /// </summary>
        public EventHandler TransLocation;//定位时用了此事件
        /// <summary>
        /// When false, trade pushes are still buffered, but OnQuoteCallBack skips the refresh, and
        /// RefreshTrans leaves a window that already has rows unchanged.
        /// </summary>
        public bool EnableUpdateTrans { get; set; } = true;//是否能够进行明细刷新

        public ObservableCollection<QuoteTickModel> TradeSource
        {
            get { return _tradeSource; }
            set
            {
                _tradeSource = value;
                OnPropertyChanged("TradeSource");
            }
        }

        public Visibility AndMoreVisibility
        {
            get { return _AndMoreVisibility; }
            set
            {
                _AndMoreVisibility = value;
                OnPropertyChanged("AndMoreVisibility");
            }
        }
        /// <summary>
        /// Lock taken around changes to and snapshots of the two backup lists, and around the
        /// UpdateEx calls on TransSource and RevertSource.
        /// </summary>
        public readonly object _Sync = new object();

        /// <summary>
        /// Creates every collection up front, so that Clear and the refresh methods can run before
        /// any security has been set.
        /// </summary>
        public QuoteTransViewModel()
        {
            TradeSource = new ObservableCollection<QuoteTickModel>();
            TransSource = new ObservableCollection<TransModel>();
            RevertSource = new ObservableCollection<TransModel>();
            TradeBackUpSource = new List<QuoteTickModel>();
            TransBackUpSource = new List<TransModel>();
        }

        /// <summary>
        /// Window of recent trades for the main view. It holds TransColumnCount * ViewRowCount rows
        /// when refreshed.
        /// </summary>
        public ObservableCollection<LANBENOR.Model.TransModel> TransSource { get; set; }

        /// <summary>
        /// Second trade window, sized by RevertColumnCount * ViewRowCount and filled from the same
        /// TransBackUpSource.
        /// </summary>
        public ObservableCollection<LANBENOR.Model.TransModel> RevertSource { get; set; }

        /// <summary>
        /// Full tick buffer. Live ticks are appended at the end. History ticks are each inserted at
        /// index 0, so they end up in the reverse of the response order.
        /// </summary>
        public List<QuoteTickModel> TradeBackUpSource { get; set; }

        /// <summary>
        /// Full trade buffer. Each push re-sorts it by DateTime and then TradeRef, and trims it to
        /// MaxBackupCount by dropping rows from the front.
        /// </summary>
        public List<LANBENOR.Model.TransModel> TransBackUpSource { get; set; }

        /// <summary>
        /// Key used to subscribe and unsubscribe, and to ignore pushes or responses for any other
        /// security. SetData sets it from the quote snapshot.
        /// </summary>
        public string SecStockCode { get; set; }

        public float PreClosePrice { get; set; }

        /// <summary>
        /// Target number of rows in TradeSource. A negative value makes the tick refresh methods
        /// return without changing anything.
        /// </summary>
        public int RowCount { get; set; }

        /// <summary>
        /// Multiplied by TransColumnCount or RevertColumnCount to get the capacity of a trade
        /// window; for example, 20 rows and 3 columns give 60 trades.
        /// </summary>
        public int ViewRowCount { get; set; }

        public int TransColumnCount { get; set; }

        public int RevertColumnCount { get; set; }
        /// <summary>
        /// Volume bounds applied to pushed ticks and to filtered tick requests. A MaxVolumn of zero
        /// or less means there is no upper bound.
        /// </summary>
        public int MaxVolumn { get; set; }
        public int MinVolumn { get; set; }


        [Obsolete]
        public bool EnableFilterBigTrade { get; set; } = false;

       

        /// <summary>
        /// Copied from the quote's iTpFlag onto every tick and trade model built here.
        /// </summary>
        public int Digit { get; set; }
        /// <summary>
        /// Upper limit on TransBackUpSource, enforced in OnQuoteCallBack after each push.
        /// </summary>
        private const int MaxBackupCount = 5000;//暂定

        #region 框架数据
        private string _StockName;

        public string StockName
        {
            get { return this._StockName; }
            set
            {
                _StockName = value;
                OnPropertyChanged(() => StockName);
            }
        }

        private string _StockCode;
        public string StockCode
        {
            get { return this._StockCode; }

            set
            {
                _StockCode = value;
                OnPropertyChanged(() => StockCode);
            }
        }
        #endregion
        /// <summary>
        /// Does nothing when the quote level is None or data is null. If the MQuote carries no
        /// snapshot, the quote is fetched from QuoteCore by SecCode. The fields are then reset from
        /// that quote, and the history is reloaded without volume filters.
        /// </summary>
        public void SetData(LANBENOR.Model.ComponetModel.MQuote data)
        {
            if (DataCenterContext.QuoteLevel == Core.QuoteLevel.None 
                || data == null) { return; }

            // Runs before SecStockCode is overwritten, so the old subscription is removed under
            // the old security's key.
            this.UnSubscribe();
            SecQuote quote = data?.Snapshot;
            if (quote == null)
            {
                quote = DataCenter.QuoteCore.GetQuote(data.SecCode, Core.QuoteLevel.None, false);
            }
            SecStockCode = quote.sDtSecCode;
            PreClosePrice = quote.fClose;
            Digit = quote.iTpFlag;
            StockCode = quote.StockCode;
            StockName = quote.sSecName;
            this.Clear();
            this.InitStockTick(false);
        }

        /// <summary>
        /// Reloads the current security with isReset set, so that the tick request uses MinVolumn
        /// and MaxVolumn. It does nothing beyond unsubscribing if no StockCode has been set yet.
        /// </summary>
        public void RestartData()
        {
            UnSubscribe();
            if (!string.IsNullOrEmpty(this.StockCode))
            {
                this.Clear();
                this.InitStockTick(true);
            }
        }

        /// <summary>
        /// Registers the trade and tick push handlers for SecStockCode. InitStockTrans calls it,
        /// and InitStockTick calls it when the history contains no ticks.
        /// </summary>
        public void Subscribe()
        {
            if (!String.IsNullOrEmpty(SecStockCode))
            {
                DataCenter.QuoteCore.SubscribeL2Trans(SecStockCode, this, this.OnQuoteCallBack);
                DataCenter.QuoteCore.SubscribeL2Tick(SecStockCode, this, QuoteL2TickCallBack);
            }
        }

        public void UnSubscribe()
        {
            if (!String.IsNullOrEmpty(SecStockCode))
            {
                DataCenter.QuoteCore.UnSubscribeL2Trans(this.SecStockCode, this, this.OnQuoteCallBack);
                DataCenter.QuoteCore.UnSubscribeL2Tick(this.SecStockCode, this, QuoteL2TickCallBack);
            }
        }

        #region 数据处理
        /// <summary>
        /// Builds one QuoteTickModel from the first tick entry of a push for the current security.
        /// The tick's trade range comes from the TradeRef of its first and last TransDesc entries.
        /// A push without trade details is dropped. A tick that passes the volume filter is
        /// appended under _Sync, and the window slides toward the bottom on the dispatcher.
        /// </summary>
        private void QuoteL2TickCallBack(Trans2TickRsp rsp)
        {
            LoggerHelper.Logger.Debug(string.Format("[QuoteTransViewModel] 分笔主推 SecCode :{0}; Count :{1}", rsp?.sDtSecCode,rsp?.vL2TickDesc?.Count));
            if (rsp != null && !String.IsNullOrEmpty(SecStockCode) 
                && SecStockCode.Equals(rsp.sDtSecCode))
            {
                // Only the first tick entry of the push is used; any further entries are ignored.
                L2TickDesc desc = rsp.vL2TickDesc.FirstOrDefault();
                if(desc == null) { return; }

                QuoteTickModel model = new QuoteTickModel();
                model.Amount = desc.lNowVolume;
                model.Time = desc.iTime;
                model.Price = desc.fNow;
                model.ClosePrice = this.PreClosePrice;
                model.Digit = Digit;
                model.Direction = desc.iInOut;
                // Direction 0 selects the up-arrow image key, and any other value selects the
                // down-arrow key.
                model.DirectionImageKey = desc.iInOut == 0 ? "appbar_arrow_up" : "appbar_arrow_down";
                model.Numtrades = desc.iNumtrades;
                
                if (desc.vTransDesc != null && desc.vTransDesc.Count > 0)
                {
                    List<TransDesc> tdsList = new List<TransDesc>(desc.vTransDesc);
                    TransDesc tdBegin = tdsList.FirstOrDefault();
                    TransDesc tdEnd = tdsList.LastOrDefault();
                    if(tdBegin != null)
                    {
                        model.BeginTradeIndex = tdBegin.iTradeRef;
                    }

                    if(tdEnd != null)
                    {
                        model.EndTradeIndex = tdEnd.iTradeRef;
                    }
                }
                else { return; }

                // Amount is multiplied by 100 before it is compared with the bounds; for example,
                // an Amount of 12 gives 1200, which passes MinVolumn 1000 with MaxVolumn 2000.
                float vol = (model.Amount * 100f);

                // A positive MaxVolumn means an inclusive range check on both ends. Otherwise only
                // the lower bound applies, and with MinVolumn 0 every tick passes.
                if (MaxVolumn > 0)
                {
                    if (vol >= MinVolumn && vol <= MaxVolumn)
                    {
                        lock (this._Sync)
                        {
                            this.TradeBackUpSource.Add(model);
                        }
                        // RefreshTrade replaces the bound TradeSource, so it is queued on the
                        // dispatcher thread. BeginInvoke returns at once and does not block the
                        // push thread.
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.RefreshTrade((int)TransRefreshTypeEnum.To_Bottom);
                            return;
                        }));
                    }
                }
                else
                {
                    if (vol >= MinVolumn)
                    {
                        lock (this._Sync)
                        {
                            this.TradeBackUpSource.Add(model);
                        }
                        Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            this.RefreshTrade((int)TransRefreshTypeEnum.To_Bottom);
                            return;
                        }));
                    }
                }
            }
        }

        //处理推送数据
        private void OnQuoteCallBack(L2Trans obj)
        {
            // The whole buffer update runs inside _Sync: each pushed trade is converted and
            // stamped with the close price, Digit and arrow key, then the buffer is re-sorted,
            // re-indexed, trimmed and passed to the large-order update. Only after the lock is
            // released are the windows refreshed, and only if EnableUpdateTrans is true.
            if (obj != null && !string.IsNullOrEmpty(SecStockCode) 
                && SecStockCode.Equals(obj.sDtSecCode))
            {
                lock (_Sync)
                {
                    obj?.vTransDesc?.ForEach(x =>
                    {
                        TransModel sm = TransModel.Convert(x);
                        sm.PreClosePrice = this.PreClosePrice;
                        sm.Digit = this.Digit;
                        sm.DirectionImageKey = sm.TradeSide == 0 ? "appbar_arrow_up" : "appbar_arrow_down";
                        this.TransBackUpSource.Add(sm);
                    });

                    //还需要主动排序吧,服务端有时会返回反排序的数据..
                    TransBackUpSource.Sort((a, b) =>
                    {
                        // Sorts ascending by DateTime, with ties broken by TradeRef; for example,
                        // two trades at the same DateTime with refs 7 and 5 end up as 5 then 7.
                        if (a.DateTime > b.DateTime)
                        {
                            return 1;
                        }
                        if (a.DateTime < b.DateTime)
                        {
                            return -1;
                        }
                        return a.TradeRef > b.TradeRef ? 1 : a.TradeRef < b.TradeRef ? -1 : 0;
                    });

                    // Called after the sort, so it sees the buffer in its final order.
                    TransModelExtension.UpdateAllTimeIndex(TransBackUpSource);



                    // The buffer is sorted ascending, so removing from index 0 drops the oldest
                    // trades; 5003 rows would lose three.
                    if (TransBackUpSource.Count > MaxBackupCount)
                    {
                        int diff = TransBackUpSource.Count - MaxBackupCount;
                        //超过最大值就移除了
                        for (int i2 = 0; i2 < diff; i2++)
                        {
                            TransBackUpSource.RemoveAt(0);
                        }
                    }

                    //更新大单买卖
                    TransHandler.UpdateLargeRevert(this.TransBackUpSource);
                }

                //增加是否停刷
                if (this.EnableUpdateTrans)
                {
                    // Refreshes the main window first and the second window after it, then
                    // announces the update.
                    this.RefreshTrans(false);
                    this.RefreshTrans(true);
                    TransInited?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        [Obsolete]
        private void UpdateSort()
        {
            lock (this._Sync)
            {
                this.TransBackUpSource.Sort((x, y) =>
                {
                    return x.TradeTime > y.TradeTime ? 1 : x.TradeTime == y.TradeTime ? 0 : -1;
                });
                this.TransBackUpSource.Sort((x, y) =>
                {
                    return x.TradeRef > y.TradeRef ? 1 : x.TradeRef == y.TradeRef ? 0 : -1;
                });
            }
        }

        /// <summary>
        /// Empties both windows and both buffers under _Sync. SetData and RestartData call it
        /// before reloading, so rows from a previous load do not mix with the new history.
        /// </summary>
        public void Clear()
        {
            lock (this._Sync)
            {
                this.TradeSource.Clear();
                this.TransSource.Clear();
                this.RevertSource.Clear();
                this.TradeBackUpSource.Clear();

                this.TransBackUpSource.Clear();
            }
        }
        #endregion

        #region 明细刷新
        /// <summary>
        /// Fits TradeSource to RowCount and then moves it one row in the given direction. It starts
        /// from the current window, or from an empty one when isReset is true, and works on a
        /// snapshot of the tick buffer. A direction matching neither case, such as the -1 used
        /// after loading, only resizes the window. The method returns without updating when the
        /// window cannot move up, or when new ticks exist but the bottom row is already the last
        /// one.
        /// </summary>
        public void RefreshTrade(int direction, bool isReset = false)
        {
            this.AndMoreVisibility = Visibility.Collapsed;
            int tradeRowTotal = this.RowCount;
            if (tradeRowTotal < 0)
            {
                return;
            }

            List<QuoteTickModel> tempList;
            // A reset drops the current window, so it is rebuilt purely from the buffer using the
            // fill rules below.
            if (isReset)
            {
                tempList = new List<QuoteTickModel>();
            }
            else
            {
                tempList = new List<QuoteTickModel>(this.TradeSource);

            }

            //复制下数据源
            List<QuoteTickModel> bacAll;
            // The snapshot is taken under _Sync, so the push callback can keep appending while the
            // window is computed.
            lock (this._Sync)
            {
                bacAll = new List<QuoteTickModel>(TradeBackUpSource);
            }

            if (tempList?.Count != tradeRowTotal)
            {
                // A positive diff means the window is too large; rows are removed from its top
                // until it matches RowCount.
                int diff = tempList.Count - tradeRowTotal;
                if (diff > 0)
                {
                    for (int i = 0; i < diff; i++)
                    {
                        tempList.RemoveAt(0);

                    }
                }
                else
                {

                    QuoteTickModel upItem = tempList.FirstOrDefault();
                    QuoteTickModel downItem = bacAll.FirstOrDefault();
                    int total = bacAll.Count;//总数


                    //添加补偿机制
                    if (upItem == null && downItem != null && bacAll.Count <= tradeRowTotal)
                    {
                        tempList.Add(downItem);
                        upItem = downItem;
                    }
                    int upIndex = bacAll.IndexOf(upItem);
                    // An upIndex of 0 means the window starts at the buffer's first row, and -1
                    // means its top row is not in the buffer (for example, an empty window). Both
                    // cases are filled with rows from below, or from the end of the buffer.
                    if (upIndex <= 0)//从多到少，往下补
                    {
                        QuoteTickModel locItem = tempList.LastOrDefault();
                        int locIndex = bacAll.IndexOf(locItem);
                        // The window's last row is in the buffer, so the following rows are
                        // appended until the deficit is met or the buffer ends.
                        if (locIndex >= 0)
                        {
                            for (int i = 0; i < -diff; i++)
                            {
                                locIndex++;
                                if (locIndex > total - 1)
                                {
                                    break;
                                }
                                QuoteTickModel nextItem = bacAll[locIndex];
                                tempList.Add(nextItem);
                            }
                        }
                        else
                        {
                            // The last row is not found, so the window is built backwards from the
                            // buffer's end; with an empty window, RowCount 10 and 30 ticks,
                            // indexes 29 down to 20 are inserted, showing the newest 10.
                            upIndex = bacAll.Count - 1;
                            for (int i = 0; i < -diff; i++)
                            {
                                if (upIndex < 0)
                                {
                                    break;
                                }
                                QuoteTickModel nextItem = bacAll[upIndex];
                                tempList.Insert(0, nextItem);
                                upIndex--;
                            }
                        }

                    }
                    else//从少到多补上
                    {
                        // The top row lies inside the buffer, so earlier rows are prepended one by
                        // one until the deficit is met or index 0 is reached.
                        for (int i = 0; i < -diff; i++)
                        {
                            if (upIndex - 1 < 0)
                            {
                                break;
                            }
                            QuoteTickModel nextItem = bacAll[upIndex - 1];
                            tempList.Insert(0, nextItem);
                            upIndex--;
                        }
                    }


                }
            }


            if (tempList?.Count > 0)
            {
                switch (direction)
                {
                    case (int)TransRefreshTypeEnum.To_Top:
                        QuoteTickModel Head = tempList.FirstOrDefault();

                        int index = bacAll.IndexOf(Head);
                        // Slides up by one row: the row above the current top is inserted and the
                        // bottom row is removed, so the window keeps its size.
                        if (index > 0)
                        {
                            QuoteTickModel Source = bacAll[index - 1];

                            tempList.RemoveAt(tempList.Count - 1);
                            tempList.Insert(0, Source);
                        }
                        else
                        {
                            // The top row is already the buffer's first row, so TradeSource is
                            // left untouched and TradeInited is not raised.
                            return;
                            //到顶了不执行
                        }

                        break;
                    case (int)TransRefreshTypeEnum.To_Bottom:
                        QuoteTickModel Bottom = tempList.LastOrDefault();
                        int index2 = bacAll.IndexOf(Bottom);

                        // Moves down only when the bottom row is not the buffer's last row and the
                        // buffer holds more rows than the window.
                        if (index2 < bacAll.Count - 1 && bacAll.Count > tradeRowTotal)
                        {
                            // The window follows new ticks only while its bottom row is among the
                            // buffer's last five rows; with 100 ticks, bottom index 97 slides by
                            // one, while bottom index 80 leaves the window in place.
                            if (index2 >= bacAll.Count - 5)
                            {
                                QuoteTickModel SourceNext = bacAll[index2 + 1];
                                tempList.RemoveAt(0);
                                tempList.Add(SourceNext);
                            }
                            else
                            {
                                // The window is too far from the end to follow, so it stays put
                                // and the extra-rows indicator is shown instead.
                                this.AndMoreVisibility = Visibility.Visible;
                            }
                        }
                        else if (bacAll.Count > tradeRowTotal)
                        {
                            // Nothing new is below the window and the buffer exceeds RowCount, so
                            // no update is made and no event is raised.
                            return;
                        }
                        break;
                }
            }


            // Passes the computed rows to UpdateEx on the bound TradeSource.
            TradeSource.UpdateEx(tempList);

            TradeInited?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Scrolls TradeSource by up to count rows without resizing it, indexing TradeBackUpSource
        /// directly. Scrolling stops at either end of the buffer; for example, with the top row at
        /// buffer index 3 and a count of 5, the window moves up only 3 rows. It returns without
        /// raising TradeInited when the window is already at the top or bottom, or when RowCount is
        /// negative.
        /// </summary>
        public void RefreshTrade(int direction, int count)
        {
            int tradeRowTotal = this.RowCount;
            if (tradeRowTotal < 0)
            {
                return;
            }

            //复制下数据源
            List<QuoteTickModel> tempList = new List<QuoteTickModel>(this.TradeSource);

            if (tempList?.Count > 0)
            {
                switch (direction)
                {
                    case (int)TransRefreshTypeEnum.To_Top:
                        QuoteTickModel Head = tempList.FirstOrDefault();

                        int index = this.TradeBackUpSource.IndexOf(Head);
                        if (index > 0)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                if (index <= 0)
                                {
                                    break;
                                }
                                QuoteTickModel Source = this.TradeBackUpSource[index - 1];

                                tempList.RemoveAt(tempList.Count - 1);
                                tempList.Insert(0, Source);
                                index--;
                            }
                        }
                        else
                        {
                            return;
                            //到顶了不执行
                        }
                        break;
                    case (int)TransRefreshTypeEnum.To_Bottom:
                        QuoteTickModel Bottom = tempList.LastOrDefault();
                        int index2 = this.TradeBackUpSource.IndexOf(Bottom);

                        if (index2 < this.TradeBackUpSource.Count - 1)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                if (index2 >= this.TradeBackUpSource.Count - 1)
                                {
                                    break;
                                }
                                QuoteTickModel SourceNext = this.TradeBackUpSource[index2 + 1];
                                tempList.RemoveAt(0);
                                tempList.Add(SourceNext);
                                index2++;
                            }
                        }
                        else
                        {
                            return;
                        }
                        break;
                }
            }

            TradeSource.UpdateEx(tempList);

            TradeInited?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Jumps the window to the newest RowCount ticks and hides the extra-rows indicator; with
        /// 50 ticks and RowCount 10, rows 40 to 49 are shown.
        /// </summary>
        public void ScrollBottomOfTrade()
        {
            this.AndMoreVisibility = Visibility.Collapsed;

            //复制下数据源
            List<QuoteTickModel> tempList = new List<QuoteTickModel>();

            int tradeRowTotal = this.RowCount;
            if (tradeRowTotal < 0)
            {
                return;
            }
            List<QuoteTickModel> bakList;
            lock (this._Sync)
            {
                bakList = new List<QuoteTickModel>(TradeBackUpSource);
            }
            tempList = bakList.SkipWhile((val, index) => index < (this.TradeBackUpSource.Count - tradeRowTotal)).ToList();

            TradeSource.UpdateEx(tempList);

            TradeInited?.Invoke(this, EventArgs.Empty);
        }
        #endregion
       
        #region 成交点击刷新
        //连续暂停的时候只刷成交.点击的时候才刷新反手..
        public void RefreshTrans(bool isRevert)
        {
            if (!isRevert)
            {
                // While updates are paused, a window that already has rows keeps them; an empty
                // window is still filled so that the view is not blank.
                if (!EnableUpdateTrans && TransSource.Count > 0)
                {
                    return;
                }
                // Rows shown equal columns times visible rows. Only that many of the newest trades
                // are copied, preserving their order.
                int showCountNum = TransColumnCount * ViewRowCount;

                List<TransModel> tempList = new List<TransModel>();
                List<TransModel> bakList;
                lock (this._Sync)
                {
                    bakList = new List<TransModel>(this.TransBackUpSource).ToList();
                }
                if (bakList?.Count > 0)
                {
                    // The newest showCountNum rows are copied in order. For example, 500 rows
                    // with a showCountNum of 60 yields the last 60 rows.
                    for (int i = bakList.Count - 1; i >= Math.Max(0, bakList.Count - showCountNum); i--)
                    {
                        tempList.Insert(0, bakList[i]);
                    }
                }
                // Display times are computed for the selected slice before it replaces the bound
                // window under _Sync.
                TransModelExtension.UpdateDisplayTime(tempList);
                lock (this._Sync)
                {
                    TransSource.UpdateEx(tempList);
                }
            }
            else
            {
                // The same pause rule applies to the second window.
                if (!EnableUpdateTrans && RevertSource.Count > 0)
                {
                    return;
                }
                // Uses RevertColumnCount, so this window can hold a different number of trades
                // than TransSource from the same buffer.
                int showCountNum = RevertColumnCount * ViewRowCount;

                List<TransModel> tempList = new List<TransModel>();
                List<TransModel> bakList;
                lock (this._Sync)
                {
                    bakList = new List<TransModel>(this.TransBackUpSource).ToList();
                }
                for (int i = bakList.Count - 1; i >= Math.Max(0, bakList.Count - showCountNum); i--)
                {
                    tempList.Insert(0, bakList[i]);
                }
                TransModelExtension.UpdateDisplayTime(tempList);
                lock (this._Sync)
                {
                    RevertSource.UpdateEx(tempList);
                }
            }
           
            // Clears the located tick, so a later GetTransForPause pads the window from the buffer
            // instead of fetching trades around an old selection.
            this._CurrentTick = null;
        }

        /// <summary>
        /// Set by TransLocator, cleared by RefreshTrans, and read by GetTransForPause to re-fetch
        /// the trades of the located tick.
        /// </summary>
        QuoteTickModel _CurrentTick { get;set; }

        //连续暂停的时候只刷成交.点击的时候才刷新反手..
        public void RefreshTransWithPause(bool isRevert)
        {
            // Resizes the chosen window starting from its current contents rather than the newest
            // trades, so a paused view keeps its position and selection.
            if (!isRevert)
            {
                int showCountNum = TransColumnCount * ViewRowCount;

                List<TransModel> tempList = this.GetTransForPause(showCountNum, TransSource);
                lock (this._Sync)
                {
                    TransSource.UpdateEx(tempList);
                }

            }
            else
            {
                int showCountNum = RevertColumnCount * ViewRowCount;

                List<TransModel> tempList = this.GetTransForPause(showCountNum, RevertSource);
                lock (this._Sync)
                {
                    RevertSource.UpdateEx(tempList);
                }
                              
            }
        }

        //为了处理连续暂停以及停刷恢复时数据正确性和灵敏性(小于视图总数时)
        List<LANBENOR.Model.TransModel> GetTransForPause(int showCount, IList<LANBENOR.Model.TransModel> Source)
        {
            // Brings a window to showCount rows. A window that is too small is padded from
            // TransBackUpSource, or, when it has a selection and a located tick, refetched around
            // that tick. A window that is too large is cut around its selected rows, or from the
            // top when nothing is selected. Time indexes and display times are recomputed on the
            // result.
            List<LANBENOR.Model.TransModel> tempList = new List<LANBENOR.Model.TransModel>();
            List<LANBENOR.Model.TransModel> bakList;
            int total = 0;
            lock (this._Sync)
            {
                bakList = new List<TransModel>(Source);
                tempList = bakList.ToList();
                bakList = new List<TransModel>(this.TransBackUpSource).ToList();

            }
            var selectedTrans = tempList.Where(x => x.IsSelect)?.ToList();

            
            total = tempList.Count;
            // The window is short by diff rows, for example 60 - 50 = 10.
            if (showCount > total)//小于时
            {
                int diff = showCount - total;
                if (selectedTrans?.Count > 0)//已选中
                {
                    // The window is refetched by the located tick's time and its trade range is
                    // re-selected. With a selection but no located tick, the window is returned at
                    // its current size.
                    if (_CurrentTick != null)
                    {
                        tempList =TransHandler.GetStockTrans((int)_CurrentTick.Time,showCount,SecStockCode,PreClosePrice,Digit);

                        TransHandler.SetSelect(tempList, _CurrentTick.BeginTradeIndex, _CurrentTick.EndTradeIndex);
                    }                   
                }
                else//未选中未明细定位时
                {
                    TransModel lastItem = tempList.LastOrDefault();
                    // Positions come from TransBackUpSource. If the window is empty, its last item
                    // is null, IndexOf gives -1, and padding starts at the buffer's first row.
                    int locIndex = this.TransBackUpSource.IndexOf(lastItem);
                    int totalCount = this.TransBackUpSource.Count;

                    // Enough rows follow the window's last row, so the gap is filled only from
                    // below.
                    if (totalCount - locIndex - 1 >= diff) //补后面
                    {
                        for (int i = 1; i <= diff; i++)
                        {
                            int realIndex = locIndex + i;
                            if (realIndex > totalCount - 1)
                            {
                                break;
                            }
                            tempList.Add(this.TransBackUpSource[realIndex]);
                        }
                    }
                    else
                    {
                        // Too few rows follow, so all of them are appended and the remainder is
                        // taken from before the first row; with diff 10 and the last row at index
                        // 495 of 500, 4 rows are appended and 6 prepended.
                        TransModel firstItem = tempList.FirstOrDefault();
                        int firstIndex = this.TransBackUpSource.IndexOf(firstItem);
                        int suportNum = totalCount - locIndex - 1;
                        int suortNum2 = diff - suportNum;

                        //前后都补
                        for (int i = 1; i <= suportNum; i++)
                        {
                            int realIndex = locIndex + i;
                            if (realIndex > totalCount - 1)
                            {
                                break;
                            }
                            tempList.Add(this.TransBackUpSource[realIndex]);
                        }

                        for (int i = 1; i <= suortNum2; i++)
                        {
                            int realIndex = firstIndex - i;
                            if (realIndex < 0)
                            {
                                break;
                            }
                            tempList.Insert(0, this.TransBackUpSource[realIndex]);
                        }
                    }
                }

            }
            else
            {
                // The window is diff rows over capacity, or exactly at capacity when diff is 0.
                int diff = total - showCount;
                if (selectedTrans?.Count > 0)//已选中
                {
                    TransModel firstItem = selectedTrans.FirstOrDefault();
                    TransModel lastItem = selectedTrans.LastOrDefault();

                    int firstIndex = tempList.IndexOf(firstItem);
                    int locIndex = tempList.IndexOf(lastItem);

                    // When the selection alone fills the view, the window is cut to exactly the
                    // selected span, even if that span is longer than showCount. For example, with
                    // 80 rows selected from 10 to 79 and showCount 60, 70 rows remain.
                    if (selectedTrans.Count >= showCount)
                    {
                        for (int i = 0; i < firstIndex; i++)//少了首部前移
                        {
                            tempList.RemoveAt(0);
                        }

                        for (int i = tempList.Count - 1; i > locIndex - firstIndex; i--)//少了首部前移
                        {
                            tempList.RemoveAt(i);
                        }
                    }
                    else if (firstIndex > 0)
                    {
                        // Rows above the first selected row are dropped first. Any excess that
                        // remains is then removed from the tail; with 70 rows, showCount 60 and
                        // the selection starting at 4, 4 rows go from the top and 6 from the
                        // bottom. When the selection starts at row 0, nothing is removed.
                        for (int i = 0; i < firstIndex; i++)//少了首部前移
                        {
                            tempList.RemoveAt(0);
                        }

                        //减完后还大于的木有减完,应该从尾部移除
                        if (diff > firstIndex)
                        {
                            int delnum = diff - firstIndex;
                            for (int i = 0; i < delnum; i++)
                            {
                                int realtotal = tempList.Count - 1;
                                if (realtotal >= 0)
                                {
                                    tempList.RemoveAt(realtotal);
                                }
                            }
                        }

                    }
                }
                else//未选中未明细定位时
                {
                    // Without a selection, the oldest rows at the top are dropped until showCount
                    // rows remain.
                    for (int i = 0; i < diff; i++)
                    {
                        tempList.RemoveAt(0);
                    }
                }

            }

            TransModelExtension.UpdateTimeIndex(tempList);
            TransModelExtension.UpdateDisplayTime(tempList);

            return tempList;
        }
        #endregion

        #region 初始化数据
        /// <summary>
        /// Requests the day's ticks for SecStockCode between fixed start and end time bounds, with
        /// a large row count. Without isReset, the request carries no volume filter (min 0, max
        /// -1). A response is used only if its code still matches SecStockCode, so a late answer
        /// for an earlier security is dropped. Each tick is inserted at index 0, and the window is
        /// refreshed on the dispatcher. Trade history is then requested from the time of the
        /// buffer's last tick; if there are no ticks, the method only subscribes.
        /// </summary>
        private void InitStockTick(bool isReset = false)
        {
            StockTickReq StockTickReq = new StockTickReq();
            StockTickReq.sDtSecCode = SecStockCode;
            StockTickReq.iStartTime = 090000000;
            StockTickReq.iEndTime = 235959999;

            StockTickReq.iMaxVol = -1;
            StockTickReq.iMinVol = 0;
            StockTickReq.iCount = 999999;
            if (isReset)
            {
                StockTickReq.iMinVol = this.MinVolumn;//暂定
                // An upper bound is sent only when it is positive and not below MinVolumn;
                // otherwise -1 is sent, and the service receives no upper limit.
                if (MaxVolumn > 0 && MaxVolumn >= MinVolumn)
                {
                    StockTickReq.iMaxVol = this.MaxVolumn;
                }
                else
                {
                    StockTickReq.iMaxVol = -1;
                }
            }

            DataCenterContext.Get<IQuoteService>().GetStockTick(StockTickReq, (result) =>
            {
                if (result?.Data?.sDtSecCode == SecStockCode)
                {
                    result?.Data?.vL2TickDesc?.ForEach(td =>
                    {
                        QuoteTickModel model = new QuoteTickModel()
                        {
                            Amount = td.lNowVolume,
                            ClosePrice = this.PreClosePrice,
                            Digit = Digit,
                            Direction = td.iInOut,
                            Numtrades = td.iNumtrades,
                            Price = td.fNow,
                            Time = td.iTime,
                            BeginTradeIndex = td.iBeginTradeIndex,
                            EndTradeIndex = td.iEndTradeIndex,
                        };
                        model.DirectionImageKey = model.Direction == 0 ? "appbar_arrow_up" : "appbar_arrow_down";
                        this.TradeBackUpSource.Insert(0, model);
                    });

                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // A direction of -1 matches no case in RefreshTrade, so this call only
                        // fills the window to RowCount.
                        this.RefreshTrade(-1);
                        return;
                    }));

                    // After the reverse insertion, the buffer's last element is the first tick of
                    // the response.
                    var fisttrade = this.TradeBackUpSource.LastOrDefault();

                    if (fisttrade != null)
                    {
                        int trannumIndex = ViewRowCount * TransColumnCount;

                        // At least one full trade window is requested, or the tick's Numtrades if
                        // larger; for example, with a 60-trade view and Numtrades 85, 85 trades
                        // are requested.
                        if (fisttrade.Numtrades > trannumIndex)
                        {
                            trannumIndex = fisttrade.Numtrades;//取总笔数
                        }
                        this.InitStockTrans((int)fisttrade.Time, trannumIndex);
                    }
                    else
                    {
                        Subscribe();
                    }
                }
            });
        }

        /// <summary>
        /// Re-queries ticks with the current MinVolumn and MaxVolumn and replaces the tick buffer
        /// under _Sync. The window is then rebuilt from scratch with a reset refresh. Trades and
        /// subscriptions are left as they are.
        /// </summary>
        public void FilterStockTick()
        {
            StockTickReq StockTickReq = new StockTickReq();
            StockTickReq.sDtSecCode = SecStockCode;
            StockTickReq.iStartTime = 090000000;
            StockTickReq.iEndTime = 235959999;
            StockTickReq.iCount = 999999;

            StockTickReq.iMinVol = this.MinVolumn;//暂定
            if (MaxVolumn > 0 && MaxVolumn >= MinVolumn)
            {
                StockTickReq.iMaxVol = this.MaxVolumn;
            }
            else
            {
                StockTickReq.iMaxVol = -1;
            }
            DataCenterContext.Get<IQuoteService>().GetStockTick(StockTickReq, (result) =>
            {
                if (result?.Data?.sDtSecCode == SecStockCode)
                {
                    lock (this._Sync)
                    {
                    TradeBackUpSource.Clear();
                    result?.Data?.vL2TickDesc?.ForEach(td =>
                    {
                        QuoteTickModel model = new QuoteTickModel()
                        {
                            Amount = td.lNowVolume,
                            ClosePrice = this.PreClosePrice,
                            Digit = Digit,
                            Direction = td.iInOut,
                            Numtrades = td.iNumtrades,
                            Price = td.fNow,
                            Time = td.iTime,
                            BeginTradeIndex = td.iBeginTradeIndex,
                            EndTradeIndex = td.iEndTradeIndex,
                        };
                        model.DirectionImageKey = model.Direction == 0 ? "appbar_arrow_up" : "appbar_arrow_down";
                        this.TradeBackUpSource.Insert(0, model);
                    });
                    }

                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.RefreshTrade(-1, true);
                        return;
                    }));
                }
            });
        }

        //明细初始化
        public void InitStockTrans(int tickTime, int count, bool isForward = false)
        {
            // Asks for count trades at tickTime, with the direction sent as 1 when isForward is
            // true and 0 otherwise, and appends them to TransBackUpSource under _Sync. If fewer
            // than count come back, a second request in the other direction asks for the
            // shortfall; for example, if 45 of 60 arrive, 15 more are requested. Subscribe is
            // called right after the first request is sent, without waiting for its response.
            var isForwardInt = isForward ? 1 : 0;
            var req = new StockTransReq
            {
                sDtSecCode = SecStockCode,
                iTickTime = tickTime,
                iCount = count,
                iDirection = isForwardInt
            };
          
            DataCenterContext.Get<IQuoteService>().GetStockTrans(req, res =>
            {
                // Responses for any security other than the current one are ignored.
                if (res?.Data?.sDtSecCode == SecStockCode)
                {
                    if (!string.IsNullOrEmpty(SecStockCode))
                    {

                   
                       
                        lock (this._Sync)
                        {
                        res?.Data?.vTransDesc?.ForEach(td =>
                        {
                            TransModel sm = TransModel.Convert(td);
                            sm.PreClosePrice = this.PreClosePrice;
                            sm.Digit = this.Digit;
                            sm.DirectionImageKey = sm.TradeSide == 0 ? "appbar_arrow_up" : "appbar_arrow_down";

                            this.TransBackUpSource.Add(sm);
                        });
                        }

                        if (res.Data?.vTransDesc?.Count < count)
                        {
                            var newreq = req;

                            // The follow-up request reverses the direction and asks only for the
                            // missing number of trades.
                            newreq.iDirection = isForward ? 0 : 1;

                            newreq.iCount = count - res.Data.vTransDesc.Count;//只补够了的余数
                            DataCenterContext.Get<IQuoteService>().GetStockTrans(newreq, res1 =>
                            {
                                if (res1?.Data?.sDtSecCode != SecStockCode)
                                {
                                    return;
                                }
                                if (string.IsNullOrEmpty(SecStockCode))
                                {
                                    return;
                                }
                                if (res1 != null)
                                {
                                    if (res1.Data?.vTransDesc?.Count > 0)
                                    {
                                        List<TransDesc> tdsList = new List<TransDesc>(res1.Data?.vTransDesc);
                                        // The lock covers the whole loop. Walking from the end and
                                        // inserting each row at index 0 puts the extra trades
                                        // ahead of the existing rows in their response order.
                                        lock (this._Sync)
                                        for (int i = tdsList.Count-1; i>=0; i--)
                                        {
                                            TransModel sm = TransModel.Convert(tdsList[i]);
                                            sm.PreClosePrice = this.PreClosePrice;
                                            sm.Digit = this.Digit;
                                            sm.DirectionImageKey = sm.TradeSide == 0 ? "appbar_arrow_up" : "appbar_arrow_down";
                                            this.TransBackUpSource.Insert(0, sm);
                                        }
                                    }
                                }


                                //更新大单买卖
                                this.UpdateLargeRevert();
                                // Runs after the extra rows are inserted, so the indexes cover the
                                // full buffer.
                                TransModelExtension.UpdateTimeIndex(this.TransBackUpSource);//更新索引

                                TransInited?.Invoke(this, EventArgs.Empty);
                            });
                        }
                        else
                        {

                            
                            this.UpdateLargeRevert();
                            TransModelExtension.UpdateTimeIndex(this.TransBackUpSource);//更新索引
                            TransInited?.Invoke(this, EventArgs.Empty);
                        }
                    }
                }
            });

            Subscribe();
        }
        
        #endregion

        #region 成交定位
        /// <summary>
        /// Remembers the tick as _CurrentTick and selects its trades in the main or second window.
        /// If the trades with TradeRef equal to the tick's BeginTradeIndex and EndTradeIndex are
        /// both in the window, the rows between them are selected and all others deselected.
        /// Otherwise the tick's trades are fetched by time, selected, and shown in place of the
        /// window. Nothing happens when ViewRowCount is not positive.
        /// </summary>
        public void TransLocator(QuoteTickModel model, bool isRevert = false)
        {
            if (ViewRowCount > 0)
            {
                _CurrentTick = model;
                if (isRevert)
                {
                    List<TransModel> tempList = new List<TransModel>(RevertSource);
                    IEnumerable<TransModel> first = tempList?.Where(x => x.TradeRef == model.BeginTradeIndex);//首笔
                    IEnumerable<TransModel> last = tempList?.Where(x => x.TradeRef == model.EndTradeIndex);//末笔
                    // Both endpoints must be present. For example, with a window holding refs 100
                    // to 159 and a tick spanning 120 to 125, rows 20 to 25 are selected.
                    if (first != null && first.Count() > 0 && last != null && last.Count() > 0)
                    {
                        int firstIndex = tempList.IndexOf(first.First());
                        int lastIndex = tempList.IndexOf(last.First());
                        tempList?.ForEach(x =>
                        {
                            int index = tempList.IndexOf(x);
                            if (index <= lastIndex && index >= firstIndex)
                            {
                                x.IsSelect = true;
                            }
                            else
                            {
                                x.IsSelect = false;
                            }
                        });
                    }
                    else//找不到的时候获取部分数据前端展示
                    {
                        // The fetch covers at least the window capacity, or the tick's Numtrades
                        // if larger, so that all of the tick's trades can be present.
                        int trannumIndex = ViewRowCount * RevertColumnCount;

                        if (model.Numtrades > trannumIndex)
                        {
                            trannumIndex = model.Numtrades;//取总笔数
                        }
                        List<TransModel> tempList2 = TransHandler.GetStockTrans((int)model.Time,trannumIndex, SecStockCode, PreClosePrice, Digit);
                        TransModelExtension.UpdateTimeIndex(tempList2);
                        TransModelExtension.UpdateDisplayTime(tempList2);
                        TransHandler.SetSelect(tempList2, model.BeginTradeIndex, model.EndTradeIndex);
                        //更新大单买卖
                        TransHandler.UpdateLargeRevert(tempList2);
                        lock (this._Sync)
                        {
                            RevertSource.UpdateEx(tempList2);
                        }
                    }
                }
                else
                {
                    List<TransModel> tempList = new List<TransModel>(TransSource);
                    IEnumerable<TransModel> first = tempList?.Where(x => x.TradeRef == model.BeginTradeIndex);//首笔
                    IEnumerable<TransModel> last = tempList?.Where(x => x.TradeRef == model.EndTradeIndex);//末笔
                    if (first != null && first.Count() > 0 && last != null && last.Count() > 0)
                    {
                        int firstIndex = tempList.IndexOf(first.First());
                        int lastIndex = tempList.IndexOf(last.First());
                        tempList?.ForEach(x =>
                        {
                            int index = tempList.IndexOf(x);
                            if (index <= lastIndex && index >= firstIndex)
                            {
                                x.IsSelect = true;
                            }
                            else
                            {
                                x.IsSelect = false;
                            }
                        });
                    }
                    else
                    {
                        int trannumIndex = ViewRowCount * TransColumnCount;

                        if (model.Numtrades > trannumIndex)
                        {
                            trannumIndex = model.Numtrades;//取总笔数
                        }
                        List<TransModel> tempList2 = TransHandler.GetStockTrans((int)model.Time,trannumIndex, SecStockCode, PreClosePrice, Digit);
                        TransModelExtension.UpdateTimeIndex(tempList2);
                        TransModelExtension.UpdateDisplayTime(tempList2);
                        TransHandler.SetSelect(tempList2, model.BeginTradeIndex, model.EndTradeIndex);
                        
                        lock (this._Sync)
                        {
                           
                            TransSource.UpdateEx(tempList2);
                        }
                    }
                }

                //定位时的刷新..
                TransLocation?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 大单,第二判定标准
        /// <summary>
        /// Copies TransBackUpSource under _Sync and passes the copy to
        /// TransHandler.UpdateLargeRevert, so the large-order pass runs outside the lock.
        /// </summary>
        void UpdateLargeRevert()//更新大单判定
        {
            List<TransModel> tempList;
            lock (this._Sync)
            {
                tempList = new List<TransModel>(this.TransBackUpSource);

            }
            TransHandler.UpdateLargeRevert(tempList);
        }
        #endregion

        //取消订阅
        public void Dispose()
        {
            // Removes both push handlers under the current SecStockCode; unlike UnSubscribe, it
            // does not first check that the code is non-empty.
            DataCenter.QuoteCore.UnSubscribeL2Trans(this.SecStockCode, this, this.OnQuoteCallBack);
            DataCenter.QuoteCore.UnSubscribeL2Tick(this.SecStockCode, this, QuoteL2TickCallBack);
        }
    }
}
