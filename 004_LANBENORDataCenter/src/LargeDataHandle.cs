using System.Collections.Concurrent;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 资金类大数据：各窗口登记所看的证券；按证券与周期向服务端取资金（大单）数据，留最近一次结果
    /// </summary>
    public class LargeDataHandle : Singleton<LargeDataHandle>
    {
        // 窗口编号 → (证券代码 → 行情)
        private readonly ConcurrentDictionary<string, ConcurrentDictionary<string, SecQuote>> _dicAllCodes = new ConcurrentDictionary<string, ConcurrentDictionary<string, SecQuote>>();

        // 证券代码_周期 → 最近一次资金数据
        private readonly ConcurrentDictionary<string, QuoteAdaptCapitalDDZRsp> _capitalDDZ = new ConcurrentDictionary<string, QuoteAdaptCapitalDDZRsp>();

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
        /// 取证券的资金数据（日线取日数据，其它周期取分钟数据）；请求失败时给最近一次取到的
        /// </summary>
        public QuoteAdaptCapitalDDZRsp GetQuoteAdaptCapitalDDZ(string secCode, E_K_LINE_TYPE lineType)
        {
            var key = secCode + "_" + (int)lineType;
            var req = new CapitalDDZReq
            {
                iStartxh = 0,
                iNum = 1000,
                sDtSecCode = secCode,
                vGuid = DataCenterContext.LoginInfo?.stAccountTicket?.vtTicket,
                eCapitalDDZType = (int)(lineType == E_K_LINE_TYPE.E_K_LINE_DAY ? E_CAPITAL_DDZ_TYPE.E_CDT_DAY : E_CAPITAL_DDZ_TYPE.E_CDT_MIN)
            };
            var response = DataCenterContext.Get<IQuoteService>()?.GetQuoteAdaptCapitalDDZ(req);
            if (response != null && response.ErrorCode == 0 && response.Data != null)
                _capitalDDZ[key] = response.Data;
            QuoteAdaptCapitalDDZRsp data;
            return _capitalDDZ.TryGetValue(key, out data) ? data : null;
        }
    }
}
