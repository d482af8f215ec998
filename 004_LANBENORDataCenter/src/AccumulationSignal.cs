/*
 * Keeps one security's intraday minute data and marks each minute that reached the limit-up price.
 * SetData swaps the security and starts an asynchronous load. The callback fills TrendLargeData
 * and raises DataUpdated only if its loader is still current, so a slow result for an earlier
 * security is dropped.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 分时图上的震仓/吉祥线提示（AccumulationSignalDraw 画）所用数据：一只证券当天的分时，
    /// 每一分钟带上 "if_limitup"（该分钟价格是否到了涨停价）。每个窗口一份（SingletonManager 按窗口标识）。
    /// </summary>
    public class AccumulationSignal : IDisposable
    {
        /// <summary>
        /// Guards SecCode, _loader and the list across SetData, the load callback and Dispose.
        /// </summary>
        private readonly object _sync = new object();
        private IChartDataLoader _loader;

        /// <summary>
        /// 当天的分时（画图时直接读，换证券时整份替换内容，不换列表本身）
        /// </summary>
        public List<StockItem> TrendLargeData { get; } = new List<StockItem>();

        /// <summary>
        /// 当前证券
        /// </summary>
        public string SecCode { get; private set; }

        /// <summary>
        /// 数据载入后通知
        /// </summary>
        public event Action<string> DataUpdated;

        /// <summary>
        /// 换证券：清掉旧数据，异步取新证券当天的分时
        /// </summary>
        public void SetData(string secCode)
        {
            IChartDataLoader loader;
            lock (_sync)
            {
                SecCode = secCode;
                TrendLargeData.Clear();
                _loader?.Dispose();
                _loader = string.IsNullOrEmpty(secCode) ? null : ChartDataHandler.GetDataLoader(secCode, E_K_LINE_TYPE.E_TREND, E_RESTORATION_TYPE.None);
                // Captured so the callback can tell whether a later SetData or Dispose has
                // replaced it.
                loader = _loader;
            }
            if (loader == null)
                return;
            loader.LoadDataAsync(items =>
            {
                // With no quote the limit is 0, and every minute is flagged false.
                var limitUp = QuoteCore.GetQuote(secCode)?.fMaxLimit ?? 0;
                lock (_sync)
                {
                    if (loader != _loader)
                        return;
                    TrendLargeData.Clear();
                    foreach (var item in items ?? new List<StockItem>())
                    {
                        if (item.ExtraData == null)
                            item.ExtraData = new ExtraData();
                        item.ExtraData.Remove("if_limitup");
                        // Example: with a limit of 11.00, a minute at 11.00 is flagged true and
                        // one at 10.99 false.
                        item.ExtraData.Add("if_limitup", limitUp > 0 && item.Value >= limitUp);
                        TrendLargeData.Add(item);
                    }
                }
                // Raised outside the lock, with the code this load was for.
                DataUpdated?.Invoke(secCode);
            });
        }

        public void Dispose()
        {
            lock (_sync)
            {
                _loader?.Dispose();
                // Nulling the loader makes any late callback from it return early.
                _loader = null;
                TrendLargeData.Clear();
            }
        }
    }
}
