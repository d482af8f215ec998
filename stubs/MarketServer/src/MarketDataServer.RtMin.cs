// Stand-in for the market-data server (not the real service): quote/getRtMinEx, the minute lines of whole
// trading days, computed from a file of the data folder:
//   rtmin/<code>.csv   sDate (yyyyMMdd), fPreClose, then the TrendDesc columns iMinute, fNow, fAverage, lNowvol,
//                      fAmount, lTotalvol, fTotalAmount: one row a minute, oldest day first
// The request picks the days: with sDate and iNum > 0, iNum days from sDate on (1: that day alone); with sDate
// and iNum 0, every day from sDate on; without sDate, the last iNum days, today the first of them (the trend
// of trend/<code>.csv on the day of the code's quote, as quote/getTrend answers it), then the file's days. The
// days come newest first (index 0 the latest, today, as the client's multi-day loader reads them); a request
// naming no day, or a code with neither file, is not served.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private void RegisterRtMin(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[QuoteServant + "/getRtMinEx"] = p => GetRtMinEx(p.Get(Const.REQ, new RtMinReq()));
        }

        private RtMinRsp GetRtMinEx(RtMinReq req)
        {
            bool dated = !string.IsNullOrEmpty(req.sDate);
            if (!dated && req.iNum <= 0)
            {
                throw new NotServedException("getRtMinEx names no day");
            }
            List<RtMinDesc> days = ReadRtMinDays(req.sDtSecCode);
            IEnumerable<RtMinDesc> picked = dated ? days.Where(d => string.CompareOrdinal(d.sDate, req.sDate) >= 0) : WithToday(req.sDtSecCode, days);
            if (req.iNum > 0)
            {
                picked = picked.Take(req.iNum);
            }
            return new RtMinRsp { vRtMinDesc = picked.OrderByDescending(d => d.sDate, StringComparer.Ordinal).ToList(), bSupport = true };
        }

        /// <summary>Today's minutes, then the file's other days, newest first.</summary>
        private IEnumerable<RtMinDesc> WithToday(string code, List<RtMinDesc> days)
        {
            TrendRsp trend = GetTrend(new TrendReq { sDtSecCode = code });
            if (trend.vTrendDesc.Count == 0 && days.Count == 0)
            {
                throw new NotServedException("getRtMinEx: no minutes of " + code);
            }
            var today = new RtMinDesc { sDate = trend.iTradeDate.ToString(CultureInfo.InvariantCulture), fPreClose = trend.fPreClosePrice, vTrendDesc = trend.vTrendDesc };
            today.vTrendDesc.ForEach(point => point.iTradeDate = trend.iTradeDate);
            return new[] { today }.Concat(days.Where(d => d.sDate != today.sDate).Reverse());
        }

        /// <summary>The days of a code's minute file, oldest first, each with its rows in file order.</summary>
        private List<RtMinDesc> ReadRtMinDays(string code)
        {
            var days = new List<RtMinDesc>();
            foreach (var row in Data.ReadTable<RtMinRow>("rtmin", code + ".csv"))
            {
                RtMinDesc day = days.LastOrDefault();
                if (day == null || day.sDate != row.sDate)
                {
                    day = new RtMinDesc { sDate = row.sDate, fPreClose = row.fPreClose, vTrendDesc = new List<TrendDesc>() };
                    days.Add(day);
                }
                day.vTrendDesc.Add(new TrendDesc
                {
                    iTradeDate = int.Parse(row.sDate, CultureInfo.InvariantCulture),
                    iMinute = row.iMinute, fNow = row.fNow, fAverage = row.fAverage, lNowvol = row.lNowvol,
                    fAmount = row.fAmount, lTotalvol = row.lTotalvol, fTotalAmount = row.fTotalAmount,
                });
            }
            return days;
        }

        /// <summary>One row of a minute file.</summary>
        public sealed class RtMinRow
        {
            public string sDate { get; set; }
            public float fPreClose { get; set; }
            public int iMinute { get; set; }
            public float fNow { get; set; }
            public float fAverage { get; set; }
            public long lNowvol { get; set; }
            public float fAmount { get; set; }
            public long lTotalvol { get; set; }
            public long fTotalAmount { get; set; }
        }
    }
}
