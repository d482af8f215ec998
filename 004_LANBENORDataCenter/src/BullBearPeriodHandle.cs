/*
 * Serves K-line and bull-bear trend-signal data for bull-bear charts. K-lines load synchronously
 * through ChartDataHandler, and signals come from IBullBearService. Each successful signal reply
 * is cached per security and signal type, so a later failed request still returns the last good
 * list.
 */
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
    public class BullBearPeriodHandle : WindowCodesHandle<BullBearPeriodHandle>
    {
        // 证券代码_信号类型 → 最近一次趋势信号
        private readonly ConcurrentDictionary<string, List<BullBearTrendSigParam>> _trendSig = new ConcurrentDictionary<string, List<BullBearTrendSigParam>>();

        /// <summary>
        /// 证券某周期（周K、月K）的K线，前复权
        /// </summary>
        public List<StockItem> GetStockItems(string secCode, E_K_LINE_TYPE lineType)
        {
            var loader = secCode == null ? null : ChartDataHandler.GetDataLoader(secCode, lineType, E_RESTORATION_TYPE.Forward);
            // A null security or a null load result gives an empty list.
            return loader?.LoadData(ReqCount(secCode)) ?? new List<StockItem>();
        }

        /// <summary>
        /// 证券日K上某类牛熊趋势信号；请求失败时给最近一次取到的
        /// </summary>
        public List<BullBearTrendSigParam> GetBullBearTrendSig(string secCode, E_BULLBEAR_TR_IND type)
        {
            if (secCode == null)
                return new List<BullBearTrendSigParam>();
            // Example: security 000001 with a type whose value is 3 gives the key "000001_3".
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
            // The cache changes only when the call succeeds and the reply holds a non-null list
            // for this type.
            if (response != null && response.ErrorCode == 0 && response.Data?.mTrendSigParam != null
                && response.Data.mTrendSigParam.TryGetValue((int)type, out sigs) && sigs != null)
                _trendSig[key] = sigs;
            // Callers get the cached list itself, not a copy.
            return _trendSig.TryGetValue(key, out sigs) ? sigs : new List<BullBearTrendSigParam>();
        }
    }
}
