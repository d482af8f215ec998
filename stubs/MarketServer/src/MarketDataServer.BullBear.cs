// Stand-in for the market-data server's bull/bear servant "bullbeartrend" (not the real service): the
// bull/bear signal panel's lists from the data folder's bullbear/ files, computed per request; name, price
// and previous close come from the quotes:
//   bullbear/policy.csv   iDate (yyyyMMdd),iType (1 bear to bull, 3 lasting bull),sSecCode, and the signal's
//                         BullBearPolicySignal columns (fChosenPrice, iHoldDays, iStarPoint, sOpAdvice, ...)
//   bullbear/monitor.csv  sSecCode,time (HH:mm:ss today),vReason (OpType names, ';' between)
// Functions of the servant other than these three answer NoSuchFunction.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private const string BullBearServant = "bullbeartrend";

        private void RegisterBullBear(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[BullBearServant + "/getBullBearPolicyList"] = p => GetBullBearPolicyList(p.Get(Const.REQ, new BullBearPolicyListReq()));
            handlers[BullBearServant + "/getBullBearPolicyCalendar"] = p => GetBullBearPolicyCalendar(p.Get(Const.REQ, new BullBearPolicyCalendarReq()));
            handlers[BullBearServant + "/getBullBearMonitorList"] = p => GetBullBearMonitorList(p.Get(Const.REQ, new BullBearMonitorListReq()));
        }

        /// <summary>
        /// The signals of type iType on iDate (stocks only: iSecType 1), with the profit since the chosen
        /// price, sorted and paged as asked (iWantNum 0: all from iOffset); iTotal counts them all.
        /// </summary>
        private BullBearPolicyListRsp GetBullBearPolicyList(BullBearPolicyListReq req)
        {
            if (req.iSecType != 1)
            {
                throw new NotServedException("security type " + req.iSecType + " not served");
            }
            var rows = Data.ReadTable<BullBearPolicySignal>("bullbear", "policy.csv").Where(s => s.iDate == req.iDate && s.iType == req.iType).ToList();
            if (rows.Count == 0)
            {
                throw new NotServedException("no signals of type " + req.iType + " on " + req.iDate);
            }
            foreach (BullBearPolicySignal signal in rows)
            {
                SecQuote quote = GetQuote(signal.sSecCode);
                if (quote != null)
                {
                    signal.sSecName = quote.sSecName;
                    signal.fNow = quote.fNow;
                    signal.fPrevClose = quote.fClose;
                }
                signal.fProfitRatio = signal.fChosenPrice == 0 ? 0 : (signal.fNow - signal.fChosenPrice) / signal.fChosenPrice * 100;
            }
            rows = BullBearSorted(rows, req.stSortAttr, s => s.sSecCode, s => s.sSecName, s => -s.iDate);
            return new BullBearPolicyListRsp { iDate = req.iDate, iTotal = rows.Count, vBullBearPolicySignal = BullBearPage(rows, req.iOffset, req.iWantNum) };
        }

        /// <summary>
        /// The days (oldest first) with signals of a tab: the client asks by the panel's tab (0: bear to
        /// bull, the list's type 1; 1: lasting bull, type 3); iBegYear/iEndYear bound the years unless 0.
        /// </summary>
        private BullBearPolicyCalendarRsp GetBullBearPolicyCalendar(BullBearPolicyCalendarReq req)
        {
            int type = req.iType == 0 ? 1 : req.iType == 1 ? 3 : throw new NotServedException("calendar " + req.iType + " not served");
            var dates = Data.ReadTable<BullBearPolicySignal>("bullbear", "policy.csv").Where(s => s.iType == type)
                .Select(s => s.iDate).Where(d => (req.iBegYear == 0 || d / 10000 >= req.iBegYear) && (req.iEndYear == 0 || d / 10000 <= req.iEndYear))
                .Distinct().OrderBy(d => d).ToList();
            if (dates.Count == 0)
            {
                throw new NotServedException("no signal days of calendar " + req.iType);
            }
            return new BullBearPolicyCalendarRsp { vDate = dates };
        }

        /// <summary>Today's monitored stocks with their reasons and times, sorted and paged as asked.</summary>
        private BullBearMonitorListRsp GetBullBearMonitorList(BullBearMonitorListReq req)
        {
            var rows = Data.ReadRows("bullbear", "monitor.csv").Select(r =>
            {
                SecQuote quote = GetQuote(r["sSecCode"]);
                return new BullBearMonitor
                {
                    sSecCode = r["sSecCode"],
                    sSecName = quote?.sSecName ?? string.Empty,
                    fNow = quote?.fNow ?? 0,
                    fPrevClose = quote?.fClose ?? 0,
                    vReason = r["vReason"].Split(';').Select(x => x.Trim()).Where(x => x.Length > 0).ToList(),
                    lTime = MarketData.TimeStamp(DateTime.Today + TimeSpan.Parse(r["time"], CultureInfo.InvariantCulture)),
                };
            }).ToList();
            if (rows.Count == 0)
            {
                throw new NotServedException("no monitored stocks");
            }
            rows = BullBearSorted(rows, req.stSortAttr, m => m.sSecCode, m => m.sSecName, m => -m.lTime);
            return new BullBearMonitorListRsp { iTotal = rows.Count, vBullBearMonitor = BullBearPage(rows, req.iOffset, req.iWantNum) };
        }

        /// <summary>
        /// Sort field 0 (or none): the file's order; 1 market code, 2 stock code, 3 name, 4 time (newest
        /// first); iSortType 1 reverses.
        /// </summary>
        private static List<T> BullBearSorted<T>(List<T> rows, BullBearSortAttr sort, Func<T, string> code, Func<T, string> name, Func<T, long> newest)
        {
            int field = sort?.iSortField ?? 0;
            List<T> sorted = field == 0 ? rows
                : field == 1 ? rows.OrderBy(code, StringComparer.Ordinal).ToList()
                : field == 2 ? rows.OrderBy(r => code(r).Substring(4), StringComparer.Ordinal).ToList()
                : field == 3 ? rows.OrderBy(name, StringComparer.Ordinal).ToList()
                : field == 4 ? rows.OrderBy(newest).ToList()
                : throw new NotServedException("sort field " + field + " not served");
            if (sort?.iSortType == 1)
            {
                sorted.Reverse();
            }
            return sorted;
        }

        private static List<T> BullBearPage<T>(List<T> rows, int offset, int wantNum)
        {
            var page = rows.Skip(Math.Max(0, offset));
            return (wantNum > 0 ? page.Take(wantNum) : page).ToList();
        }
    }
}
