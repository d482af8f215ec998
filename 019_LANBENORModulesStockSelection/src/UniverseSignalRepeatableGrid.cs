/*
 * A signal grid that allows several signal rows for the same security code. QueryData drops the
 * old subscriptions and grouping. A worker thread then fetches the signals for a date and groups
 * them by SecCode. For today's date it also fills the rows from sorted quote data. The result is
 * handed to the UI thread. UpdateData uses the same grouping to apply each incoming snapshot to
 * every row for its code.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using Amib.Threading;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Modules.StockSelection
{
    public class UniverseSignalRepeatableGrid : UniverseSignalGrid
    {
        /// <summary>
        /// Maps a security code to all of its signal rows; it is replaced as a whole on the UI
        /// thread after each query and read by UpdateData.
        /// </summary>
        protected Dictionary<string, List<MUnivereSignal>> _stockDic = new Dictionary<string, List<MUnivereSignal>>();

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="date"></param>
        public override void QueryData(DateTime date, SignalType type, bool isToday, bool isTimer = false)
        {
            // A timer-driven refresh keeps the sort timer running; a user query stops it and may
            // restart it at the end.
            if (!isTimer)
            {
                StopSortTimer();
            }

            // Unsubscribes every previously subscribed code before clearing, so snapshots for old
            // codes stop arriving.
            UnSubscribeStock(_subscribeDic?.Keys.ToList());
            _stockDic.Clear();
            _subscribeDic.Clear();
            int idate;
            // The date reaches OnQueryData as an eight-digit yyyyMMdd integer.
            if (Int32.TryParse(date.ToString("yyyyMMdd"), out idate))
            {
                // Work items go into a pool group named by this grid's hash code.
                ThreadPoolManager.GetThreadPoolWorkItemsGroup(GetHashCode().ToString()).QueueWorkItem(()=> 
                {  
                    try
                    {
                    var list = OnQueryData.Invoke(idate, type);
                    List<string> codes = new List<string>();
                    var stockDic = new Dictionary<string, List<MUnivereSignal>>();
                    // A null result list leaves the grid empty.
                    list?.ForEach(item =>
                    {
                        if (ObjectExtensions.IsNull(item.ShortSpell))
                        {
                            item.ShortSpell = DataCenterContext.Get<IBaseData>(null).GetShortSpell(item.StockName);
                        }

                        List<MUnivereSignal> value;

                        // Example: signals A1, B1, A2 give stockDic {A:[A1,A2], B:[B1]} and codes
                        // [A,B], so each code is requested only once.
                        if(stockDic.TryGetValue(item.SecCode,out value))
                        {
                            value.Add(item);
                        }
                        else
                        {
                            stockDic.Add(item.SecCode, new List<MUnivereSignal>() { item });
                            codes.Add(item.SecCode);
                        }
                    });

                    // The distinct codes are requested with sort field 14; each returned row is
                    // copied onto every signal with that code, and codes missing from the response
                    // keep their values.
                    if (isToday)
                    {
                        NFQuoteportfiliReq req = new NFQuoteportfiliReq
                        {
                            vSecCode = codes,
                            eSortField = 14,
                        };

                        var res = DataCenterContext.Get<IQuoteService>().GetPCQuotePortfiliSort(req, DataCenterContext.QuoteLevel);
                        res.Data?.vNFQuoteSortDesc?.ForEach(
                            x =>
                            {
                                List<MUnivereSignal> value;
                                if (stockDic.TryGetValue(x.sSecCode, out value))
                                {
                                    value?.ForEach(p =>
                                    {
                                        p.SetData(x);
                                    });
                                }
                            }
                        );
                    }

                    // Flattening group by group keeps all rows of one code next to each other.
                    List<MUnivereSignal> data = new List<MUnivereSignal>();
                    foreach(var items in stockDic)
                    {
                        data.AddRange(stockDic[items.Key]);
                    }

                    Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        _stockDic = stockDic;
                        DataSource.UpdateEx(data, false);

                        // The non-short-circuit & evaluates both sides. On a timer refresh, the
                        // row with the same code and Time is reselected, with the handler detached
                        // so the reselection triggers no selection logic. Otherwise the selection
                        // is cleared.
                        if (!SeletedSecCode.IsNull() & isTimer)
                        {
                            List<MUnivereSignal> value;
                            if (_stockDic.TryGetValue(SeletedSecCode, out value))
                            {
                                dgQuote.SelectionChanged -= DgQuote_SelectionChanged;
                                dgQuote.SelectedItem = value.FirstOrDefault(x => x.Time == SelectedItem?.Time);
                                dgQuote.SelectionChanged += DgQuote_SelectionChanged;
                            }
                        }
                        else
                        {
                            SeletedSecCode = string.Empty;
                        }

                        OnLoopCompleted();  

                        if (AutoServerSorting && !isTimer)
                        {
                            InitializeSortingTimer(false);
                        }
                    }));
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Logger.Error(ex);
                        // OnLoopCompleted is not called on this path; the _scanRunning flag is
                        // reset to 0 instead.
                        System.Threading.Interlocked.Exchange(ref _scanRunning, 0);
                    }
                },WorkItemPriority.Normal);
            }
            else
            {
                // If the date cannot be parsed, the grid is cleared and the loop is completed at
                // once.
                DataSource.UpdateEx(new List<MUnivereSignal>());
                OnLoopCompleted();
                if (AutoServerSorting && !isTimer)
                {
                    InitializeSortingTimer(false);
                }
            }
        }

        /// <summary>
        /// Applies the snapshot to every row of its code; codes outside the current query are
        /// ignored.
        /// </summary>
        protected override void UpdateData(SecQuote snapshop)
        {
            List<MUnivereSignal> value;
            if(_stockDic.TryGetValue(snapshop.sDtSecCode,out value))
            {
                value?.ForEach(item =>
                {
                    UpdateShotsnap(snapshop, item);
                });
            }
        }
    }
}
