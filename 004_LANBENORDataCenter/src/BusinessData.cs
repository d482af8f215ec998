/*
 * Fetches market-wide connect-capital K-line series from the quote service, one request per
 * BXZJType, and keeps the last good series for each type. The caller blocks until the reply
 * arrives or five seconds pass, then is answered from that store, so a failed or slow request
 * falls back to the previous series.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 全市场业务数据：北上、南向、净流入资金的K线序列，留最近一次结果
    /// </summary>
    public class BusinessData : Singleton<BusinessData>
    {
        /// <summary>
        /// Holds the last successful series for each type; it is written only from the quote
        /// callback.
        /// </summary>
        private readonly ConcurrentDictionary<BXZJType, List<HSHKSecCapitalKline>> _bxzj = new ConcurrentDictionary<BXZJType, List<HSHKSecCapitalKline>>();

        /// <summary>
        /// 取某类沪港通资金的K线（请求以类型编号为代码，等回调至多 5 秒）；取不到时给最近一次的，从未取到过时给 null
        /// </summary>
        public List<HSHKSecCapitalKline> GetIndexBXZJData(BXZJType type)
        {
            var quote = DataCenterContext.Get<IQuoteService>();
            if (quote != null)
            {
                var done = new ManualResetEventSlim();
                quote.GetHSHKSecCapitalKline(new HSHKSecCapitalKlineReq { sSecCode = ((int)type).ToString(), iOfferSet = 0, iNumber = 1000 }, r =>
                {
                    if (r != null && r.ErrorCode == 0 && r.Data?.vtHSHKSecCapitalKline != null)
                        _bxzj[type] = r.Data.vtHSHKSecCapitalKline;
                    done.Set();
                });
                // Returns after at most 5000 ms even if the callback never fires; a reply that
                // arrives later still fills _bxzj for the next call.
                done.Wait(5000);
            }
            List<HSHKSecCapitalKline> data;
            return _bxzj.TryGetValue(type, out data) ? data : null;
        }
    }
}
