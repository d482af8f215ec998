using System.Collections.Concurrent;
using System.Collections.Generic;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 牛熊周期数据：各窗口登记所看的证券；给牛熊图周K/月K的K线和牛熊趋势信号，留最近一次结果
    /// </summary>
    public class BullBearPeriodHandle : Singleton<BullBearPeriodHandle>
    {
        // 窗口编号 → (证券代码 → 行情)
        private readonly ConcurrentDictionary<string, ConcurrentDictionary<string, SecQuote>> _dicAllCodes = new ConcurrentDictionary<string, ConcurrentDictionary<string, SecQuote>>();

        // 证券代码 → 请求条数
        private readonly ConcurrentDictionary<string, int> _reqCount = new ConcurrentDictionary<string, int>();

        // 证券代码_信号类型 → 最近一次趋势信号
        private readonly ConcurrentDictionary<string, List<BullBearTrendSigParam>> _trendSig = new ConcurrentDictionary<string, List<BullBearTrendSigParam>>();

        /// <summary>
        /// 登记（或更新）窗口 windowId 所看的证券
        /// </summary>
        public void AddOrUpdateDicAllCodes(string windowId, SecQuote quote)
        {
            if (windowId == null || quote?.sDtSecCode == null)
                return;
            _dicAllCodes.GetOrAdd(windowId, key => new ConcurrentDictionary<string, SecQuote>())[quote.sDtSecCode] = quote;
        }

        /// <summary>
        /// 窗口关闭：去掉它登记的证券
        /// </summary>
        public void RemoveDicAllCodes(string windowId)
        {
            ConcurrentDictionary<string, SecQuote> codes;
            if (windowId != null)
                _dicAllCodes.TryRemove(windowId, out codes);
        }

        /// <summary>
        /// 窗口换了编号：它登记的证券改记到新编号下
        /// </summary>
        public void ChangeWindowId(string oldId, string newId)
        {
            ConcurrentDictionary<string, SecQuote> codes;
            if (oldId == null || newId == null || !_dicAllCodes.TryRemove(oldId, out codes))
                return;
            _dicAllCodes[newId] = codes;
        }

        /// <summary>
        /// 图表载入的K线多于缺省条数时，按它的根数取
        /// </summary>
        public void UpdateReqCount(string secCode, int reqCount)
        {
            if (secCode != null)
                _reqCount[secCode] = reqCount;
        }

        /// <summary>
        /// 证券某周期（周K、月K）的K线，前复权
        /// </summary>
        public List<StockItem> GetStockItems(string secCode, E_K_LINE_TYPE lineType)
        {
            var loader = secCode == null ? null : ChartDataHandler.GetDataLoader(secCode, lineType, E_RESTORATION_TYPE.Forward);
            return loader?.LoadData(ReqCount(secCode)) ?? new List<StockItem>();
        }

        /// <summary>
        /// 证券日K上某类牛熊趋势信号；请求失败时给最近一次取到的
        /// </summary>
        public List<BullBearTrendSigParam> GetBullBearTrendSig(string secCode, E_BULLBEAR_TR_IND type)
        {
            if (secCode == null)
                return new List<BullBearTrendSigParam>();
            var key = secCode + "_" + (int)type;
            var req = new BullBearTrendSigReq
            {
                sSecCode = secCode,
                iType = (int)type,
                iWantNum = ReqCount(secCode),
                iKLineType = (int)E_K_LINE_TYPE.E_KLT_DAY
            };
            var response = DataCenterContext.Get<IBullBearService>()?.GetBullBearTrendSecSignal(req);
            List<BullBearTrendSigParam> sigs;
            if (response != null && response.ErrorCode == 0 && response.Data?.mTrendSigParam != null
                && response.Data.mTrendSigParam.TryGetValue((int)type, out sigs) && sigs != null)
                _trendSig[key] = sigs;
            return _trendSig.TryGetValue(key, out sigs) ? sigs : new List<BullBearTrendSigParam>();
        }

        private int ReqCount(string secCode)
        {
            int count;
            return _reqCount.TryGetValue(secCode, out count) ? count : 1000;
        }
    }
}
