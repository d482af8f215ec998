/*
 * Fetches capital-flow (large-order) data from the quote service for charts, with one method per
 * data kind and period, and keeps the last good result of each in memory. Most methods go through
 * Fetch, which builds a key from a kind prefix and the code, runs a loader, stores any non-null
 * result and answers from the cache. Callback-style service calls go through Wait, which blocks up
 * to five seconds. Direct calls go through Data, which keeps only replies with ErrorCode 0.
 * GetQuoteAdaptCapitalDDZ follows the same idea with its own dictionary and returns null rather
 * than an empty object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 资金类大数据：各窗口登记所看的证券；按证券与周期向服务端取资金（大单）数据，留最近一次结果
    /// </summary>
    public class LargeDataHandle : WindowCodesHandle<LargeDataHandle>
    {
        // 证券代码_周期 → 最近一次资金数据
        private readonly ConcurrentDictionary<string, QuoteAdaptCapitalDDZRsp> _capitalDDZ = new ConcurrentDictionary<string, QuoteAdaptCapitalDDZRsp>();

        /// <summary>
        /// 取证券的资金数据（日线取日数据，其它周期取分钟数据）；请求失败时给最近一次取到的
        /// </summary>
        public QuoteAdaptCapitalDDZRsp GetQuoteAdaptCapitalDDZ(string secCode, E_K_LINE_TYPE lineType)
        {
            // The key is the code plus the period's numeric enum value, e.g. "ABC_" followed by
            // that number, so each period has its own slot.
            var key = secCode + "_" + (int)lineType;
            var req = new CapitalDDZReq
            {
                iStartxh = 0,
                iNum = 1000,
                sDtSecCode = secCode,
                vGuid = DataCenterContext.LoginInfo?.stAccountTicket?.vtTicket,
                eCapitalDDZType = (int)(lineType == E_K_LINE_TYPE.E_K_LINE_DAY ? E_CAPITAL_DDZ_TYPE.E_CDT_DAY : E_CAPITAL_DDZ_TYPE.E_CDT_MIN)
            };
            // This is a synchronous call; with no quote service registered the response is null
            // and only the cached value is returned.
            var response = DataCenterContext.Get<IQuoteService>()?.GetQuoteAdaptCapitalDDZ(req);
            if (response != null && response.ErrorCode == 0 && response.Data != null)
                _capitalDDZ[key] = response.Data;
            QuoteAdaptCapitalDDZRsp data;
            return _capitalDDZ.TryGetValue(key, out data) ? data : null;
        }

        // 数据种类_证券代码[_周期] → 最近一次取到的数据
        private readonly ConcurrentDictionary<string, object> _cache = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// 用户是否买了大单资金类指标（五日大单权限）
        /// </summary>
        public bool PayIndex()
        {
            return DataCenterContext.IsAllowed(AuthorityEnum.FIVE_DAY_DDZ);
        }

        /// <summary>子弹图：当日 Level-2 分时</summary>
        public List<TrendDesc> GetLevel2TrendData(string secCode)
        {
            // Each kind prefix is distinct, so entries of different result types can share _cache
            // without the cast in Fetch meeting a foreign type.
            return Fetch("L2Trend_", secCode, () => Wait<TrendRsp>(cb => Quote.GetLevel2Trend(new TrendReq { sDtSecCode = secCode, vGuid = Guid }, cb))?.vTrendDesc);
        }

        /// <summary>子弹图：五日 Level-2 分时</summary>
        public object GetLevel2TrendData5(string secCode)
        {
            return Fetch("L2Trend5_", secCode, () => Wait<L25DTrendRsp>(cb => Quote.GetLevel2Trend5(new L25DTrendReq { sDtSecCode = secCode }, cb))?.vTrend);
        }

        /// <summary>五日分钟资金（按行情级别给 L1 或 L2 资金）</summary>
        public object GetQuoteAdapt5DayCapitalDDZ(string secCode)
        {
            return Fetch("Adapt5_", secCode, () => Wait<QuoteAdapt5DayCapitalRsp>(cb => Quote.GetQuoteAdapt5DayCapitalDDZ(
                new QuoteAdapt5DayCapitalReq { sSecCode = secCode, eCapitalDDZType = (int)E_CAPITAL_DDZ_TYPE.E_CDT_MIN, iDays = 5 }, cb)));
        }

        /// <summary>当日分钟 L2 资金</summary>
        public List<CapitalAllDDZDesc> GetTrendExtraData(string secCode)
        {
            return Fetch("AllMin_", secCode, () => Data(Quote.GetNFCapitalAllDDZ(DdzReq(secCode, E_K_LINE_TYPE.E_TREND)))?.vCapitalAllDDZDesc);
        }

        /// <summary>前几日分钟 L2 资金，一日一组</summary>
        public List<List<CapitalAllDDZDesc>> GetTrendMultiData(string secCode)
        {
            return Fetch("AllMin5_", secCode, () => Wait<NF5DayCapitalAllDDZRsp>(cb => Quote.GetNF5DayCapitalAllDDZ(
                new NF5DayCapitalDDZReq { sDtSecCode = secCode, vGuid = Guid, eCapitalDDZType = (int)E_CAPITAL_DDZ_TYPE.E_CDT_MIN }, cb))?.vvCapitalAllDDZ);
        }

        /// <summary>当日分钟 L1 资金</summary>
        public List<CapitalDDZDesc> GetL1Trend(string secCode)
        {
            return Fetch("Min_", secCode, () => Data(Quote.GetCapitalDDZ(DdzReq(secCode, E_K_LINE_TYPE.E_TREND)))?.vCapitalDDZDesc);
        }

        /// <summary>前几日分钟 L1 资金，一日一组</summary>
        public List<List<CapitalDDZDesc>> GetTrendMultiDataL1(string secCode)
        {
            return Fetch("Min5_", secCode, () => Wait<CapitalDDZMultiRsp>(cb => Quote.GetCapitalDDZ5Days(new CapitalDDZMultiReq { sDtSecCode = secCode }, cb))?.vvCapitalDDZ);
        }

        /// <summary>K线周期的 L2 资金</summary>
        public List<CapitalAllDDZDesc> GetKlineLargeData(string secCode, E_K_LINE_TYPE lineType)
        {
            // The period number is part of the prefix, e.g. "AllK_" + n + "_" + code, so each
            // period is cached separately.
            return Fetch("AllK_" + (int)lineType + "_", secCode, () => Data(Quote.GetNFCapitalAllDDZ(DdzReq(secCode, lineType)))?.vCapitalAllDDZDesc);
        }

        /// <summary>K线周期的 L1 资金</summary>
        public List<CapitalDDZDesc> GetL1Kline(string secCode, E_K_LINE_TYPE lineType)
        {
            return Fetch("K_" + (int)lineType + "_", secCode, () => Data(Quote.GetCapitalDDZ(DdzReq(secCode, lineType)))?.vCapitalDDZDesc);
        }

        /// <summary>日K主力持仓</summary>
        public List<MainPositionDesc> GetKlineMainPosition(string secCode)
        {
            return Fetch("MainPos_", secCode, () => Wait<MainPositionRsp>(cb => Quote.GetMainPositionKLine(new MainPositionKLineReq
            {
                sDtSecCode = secCode, eKLineType = (int)E_K_LINE_TYPE.E_KLT_DAY, iWantnum = ReqCount(secCode)
            }, cb))?.vKLineDesc);
        }

        /// <summary>
        /// Looked up on every access, so a service registered after construction is picked up.
        /// </summary>
        private static IQuoteService Quote => DataCenterContext.Get<IQuoteService>();

        /// <summary>
        /// The login ticket sent as vGuid; it is null before login, and the request is still sent.
        /// </summary>
        private static byte[] Guid => DataCenterContext.LoginInfo?.stAccountTicket?.vtTicket;

        // 分时取分钟资金，日/周/月/年K取对应周期，其余周期按分钟
        private CapitalDDZReq DdzReq(string secCode, E_K_LINE_TYPE lineType)
        {
            E_CAPITAL_DDZ_TYPE type;
            switch (lineType)
            {
                case E_K_LINE_TYPE.E_KLT_DAY: type = E_CAPITAL_DDZ_TYPE.E_CDT_DAY; break;
                case E_K_LINE_TYPE.E_KLT_WEEK: type = E_CAPITAL_DDZ_TYPE.E_CDT_WEEK; break;
                case E_K_LINE_TYPE.E_KLT_MONTH: type = E_CAPITAL_DDZ_TYPE.E_CDT_MONTH; break;
                case E_K_LINE_TYPE.E_KLT_YEAR: type = E_CAPITAL_DDZ_TYPE.E_CDT_YEAR; break;
                // E_TREND and every intraday K-line period land here and get minute data.
                default: type = E_CAPITAL_DDZ_TYPE.E_CDT_MIN; break;
            }
            return new CapitalDDZReq { iStartxh = 0, iNum = ReqCount(secCode), sDtSecCode = secCode, vGuid = Guid, eCapitalDDZType = (int)type };
        }

        private static T Data<T>(Response<T> response) where T : class
        {
            // A reply counts only with ErrorCode 0; any other code, or a null reply, yields null.
            return response != null && response.ErrorCode == 0 ? response.Data : null;
        }

        // 异步接口：等回调（至多 5 秒），出错或超时给 null
        private static T Wait<T>(Action<Action<Response<T>>> call) where T : class
        {
            T data = null;
            var done = new ManualResetEventSlim();
            // The callback may run on another thread; done.Set releases the waiting caller.
            call(r =>
            {
                data = Data(r);
                done.Set();
            });
            // Returns whatever data holds when the wait ends, which is null on timeout.
            done.Wait(TimeSpan.FromSeconds(5));
            return data;
        }

        // 取到数据时记下；取不到时给最近一次的，从未取到过时给空表
        private T Fetch<T>(string kind, string secCode, Func<T> load) where T : class, new()
        {
            // A null code returns a new empty T without touching the cache or the service.
            if (secCode == null)
                return new T();
            var key = kind + secCode;
            // Without a quote service the loader is skipped, so the cached value or an empty T is
            // returned.
            var data = Quote == null ? null : load();
            if (data != null)
                _cache[key] = data;
            object cached;
            // For the list kinds an empty T is an empty list, so callers can iterate without a
            // null check.
            return _cache.TryGetValue(key, out cached) ? (T)cached : new T();
        }
    }
}
