/*
 * Contract for a loader that fetches and holds K-line data for one security. A loader exposes the
 * code, line type, restoration type, load status and current quote. It loads data either
 * synchronously or through a callback, and reloads it under another restoration type. It also
 * gives call-auction, trend and multi-day views of the data, and raises QuoteUpdated and
 * KLineCountChange.
 */
using System;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// K线数据加载器
    /// </summary>
    public interface IChartDataLoader : IDisposable
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        string StockCode { get; }

        /// <summary>
        /// 证券名称
        /// </summary>
        string StockName { get; }

        E_K_LINE_TYPE LineType { get; }

        SecQuote CurrentQuote { get; }

        E_RESTORATION_TYPE Restoration { get; }

        LoadStatusEnum LoadStatus { get; }

        int RefrenceCount { get; }

        /// <summary>
        /// 数据发生变更时
        /// </summary>
        event EventHandler<ChartDataLoadEventArgs> QuoteUpdated;

        void HandleQuote(SecQuote quote);

        /// <summary>
        /// count is optional and nullable.
        /// </summary>
        List<StockItem> LoadData(int? count = null);

        /// <summary>
        /// The async form takes the same optional count and hands the resulting list to callBack
        /// instead of returning it.
        /// </summary>
        void LoadDataAsync(Action<List<StockItem>> callBack, int? count = null);

        List<StockItem> ReLoadData(E_RESTORATION_TYPE rType, int? count = null);

        /// <summary>
        /// Like ReLoadData, but the list produced for rType is passed to callBack.
        /// </summary>
        void ReLoadDataAsync(E_RESTORATION_TYPE rType, Action<List<StockItem>> callBack, int? count = null);

        void InvokeRefreshEvent();

        void ClearData(E_RESTORATION_TYPE rType);

        List<StockItem> CallAuctionData { get; }

        List<StockItem> Data { get; }

        DateTime FirstItemTime { get; }

        List<StockItem> TrendMultiData { get; }

        List<StockItem> GetTrendAllData(bool needCallAuctionData = false, E_MULTI_DAY_TIME eMultiDay = E_MULTI_DAY_TIME.E_MULTI_NONE, bool isSuspended = false);

        /// <summary>
        /// preClose is an out parameter, so the previous close comes back alongside the multi-day
        /// list.
        /// </summary>
        List<StockItem> GetMultiDayAllData(E_MULTI_DAY_TIME eMultiDay, out double preClose);

        event Action<int, int> KLineCountChange;
    }
}
