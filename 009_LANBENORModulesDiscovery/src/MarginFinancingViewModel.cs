/*
 * Loads margin-trading data for one stock and for the whole market through IHttpF10Service,
 * keeping the results for the view to read. Each stock request is tagged with a new GUID, and
 * StockTrendOnback drops any response whose sign does not match the latest one; it then loads
 * daily chart data for the group code carried in the items and raises StockTrendBack. Market
 * requests fill two dictionaries: tops is keyed by response sign and glance by three fixed codes.
 * TopCallBack and GlanceCallBack tell subscribers when to read them through GetTops and GetGlance.
 */
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 融资融券ViewModel
    /// </summary>
    public class MarginFinancingViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Keyed by each top-list response's sign, the same key TopCallBack hands to subscribers
        /// for GetTops; written under syncObj.
        /// </summary>
        private Dictionary<string, List<TrademarketTopItem>> tops =
            new Dictionary<string, List<TrademarketTopItem>>();

        /// <summary>
        /// Keyed by three fixed codes and rebuilt completely on every glance response.
        /// </summary>
        private Dictionary<string, List<TrademarketGlanceItem>> glance =
            new Dictionary<string, List<TrademarketGlanceItem>>();

        public Action<string> TopCallBack;

        public Action GlanceCallBack;

        public Action StockTrendBack;

        private List<StockTrendItem> stockTrendItems;
        public List<StockTrendItem> StockTrendItems { get => stockTrendItems; private set => stockTrendItems = value; }

        private List<StockItem> stockItems;
        public List<StockItem> StockItems { get => stockItems; private set => stockItems = value; }

        private string requestGuid;
        private readonly object syncObj = new object();
        private string stockCode;
        /// <summary>
        /// 加载融资融券
        /// </summary>
        public void InitStock(string stockCode)
        {
            // Repeating the current code sends nothing, so Refresh is the way to re-request the
            // same stock.
            if (stockCode != this.stockCode)
            {
                this.stockCode = stockCode;
                // A new GUID turns any request still in flight into a stale one, which
                // StockTrendOnback then ignores.
                RequestGuid = Guid.NewGuid().ToString();
                DataCenterContext.Get<IHttpF10Service>().GetStockTrend(stockCode, RequestGuid, StockTrendOnback);
            }
        }

        public void Refresh()
        {
            // Reuses the code stored by InitStock, so before any InitStock call the request is
            // made with a null code.
            RequestGuid = Guid.NewGuid().ToString();
            DataCenterContext.Get<IHttpF10Service>().GetStockTrend(stockCode, RequestGuid, StockTrendOnback);
        }

        public string RequestGuid { get => requestGuid; private set => requestGuid = value; }

        private string data;

        public string Data { get => data; set { data = value; OnPropertyChanged("Data"); } }

        private void StockTrendOnback(HttpResponse<StockTrendItem> result)
        {
            // A null result or sign makes Equals false, so nothing is stored and StockTrendBack is
            // not raised.
            if (!RequestGuid.Equals(result?.sign))
                return;
            string sourceCode = string.Empty;
            var items = result?.data;
            // Overwritten on each item, so sourceCode ends as the last item's glgroup, or stays
            // empty for an empty list.
            items?.ForEach((item) => { sourceCode = item.glgroup; });
            if (items != null)
            {
                StockTrendItems = items;
                StockItems?.Clear();
                IChartDataLoader dataLoader = ChartDataHandler.GetDataLoader(sourceCode, E_K_LINE_TYPE.DAY, E_RESTORATION_TYPE.None);
                if (dataLoader != null)
                {
                    StockItems = dataLoader.Data;
                    // When the cached data came from a disconnected or empty load, LoadData is
                    // called and its return replaces it.
                    if (dataLoader.LoadStatus == LoadStatusEnum.DisConnect || dataLoader.LoadStatus == LoadStatusEnum.NoData)
                        StockItems = dataLoader.LoadData();
                }
            }
            // Raised whenever the sign matched, even if data was null and StockItems kept its old
            // value.
            StockTrendBack?.Invoke();
        }

        /// <summary>
        /// 加载融资融券市场数据
        /// </summary>
        public void InitMarket()
        {
            // Four independent requests; each response arrives separately and raises its own
            // callback.
            DataCenterContext.Get<IHttpF10Service>().GetTrademarketGlance(GlanceOnback);
            DataCenterContext.Get<IHttpF10Service>().GetTrademarketTop(1, "1", TopOnback);
            DataCenterContext.Get<IHttpF10Service>().GetTrademarketTop(2, "2", TopOnback);
            DataCenterContext.Get<IHttpF10Service>().GetTrademarketTop(3, "3", TopOnback);
        }

        public void RefreshMarket()
        {
            DataCenterContext.Get<IHttpF10Service>().GetTrademarketGlance(GlanceOnback);
            DataCenterContext.Get<IHttpF10Service>().GetTrademarketTop(1, "1", TopOnback);
            DataCenterContext.Get<IHttpF10Service>().GetTrademarketTop(2, "2", TopOnback);
            DataCenterContext.Get<IHttpF10Service>().GetTrademarketTop(3, "3", TopOnback);
        }

        private void TopOnback(HttpResponse<TrademarketTopItem> result)
        {
            // Responses with no data or an empty sign are dropped without raising TopCallBack.
            string key = result?.sign;
            if (result?.data != null && !string.IsNullOrEmpty(key))
            {
                lock (syncObj)
                {
                    // A later response for the same key replaces the earlier list.
                    if (tops.ContainsKey(key))
                        tops[key] = result?.data;
                    else
                        tops.Add(key, result?.data);
                }
                TopCallBack?.Invoke(key);
            }
        }

        /// <summary>
        /// 获取市场数据
        /// </summary>
        /// <returns></returns>
        public List<TrademarketTopItem> GetTops(string key)
        {
            List<TrademarketTopItem> items = null;
            // Returns null for an unknown key, including before the first response for it.
            if (tops.ContainsKey(key))
                items = tops[key];
            return items;
        }

        /// <summary>
        /// 获取市场数据
        /// </summary>
        /// <returns></returns>
        public List<TrademarketGlanceItem> GetGlance(string key)
        {
            List<TrademarketGlanceItem> items = null;
            if (glance.ContainsKey(key))
                items = glance[key];
            return items;
        }

        private void GlanceOnback(HttpResponseSingleData<TrademarketGlanceData> result)
        {
            if (result?.data != null)
            {
                // Cleared first because Add throws on an existing key; keys are the ones TradeMarketGlance reads.
                glance.Clear();
                glance.Add("51006", result?.data.ls); // 融资融券余额(亿元)
                glance.Add("51007", result?.data.sh); // 沪市融资融券余额(亿元)
                glance.Add("51005", result?.data.sz); // 深市融资融券余额(亿元)

                // The date shown comes only from the first item of the overall list.
                TrademarketGlanceItem item = result?.data.ls?.FirstOrDefault();
                if (item != null)
                {
                    string tradedate = string.Empty;
                    DateTime datetime;
                    // Expects eight digits in year, month, day order; a parse failure leaves Data
                    // as an empty string.
                    if (DateTime.TryParseExact(item.tradedate, "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out datetime))
                        tradedate = datetime.ToString("MM月dd日");
                    // BeginInvoke queues the update on the UI thread without waiting, so
                    // GlanceCallBack may run before Data changes.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Data = tradedate;
                    }));
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Data = string.Empty;
                    }));
                }
                GlanceCallBack?.Invoke();
            }
        }

        /// <summary>
        /// Releases nothing: the callbacks and cached dictionaries stay as they are.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
