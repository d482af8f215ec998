// Stand-in for the follow-limit functions of the market-data server's "stocklimit" servant (not the real
// service): the call auction's "Follow Limit" tab. Each row of limitup/followpushes.csv is one push: a stock
// that rose to its limit (limitCode) and a stock pushed as following it (relateCode) at a time of a day, with
// the kind of record (tag), the concepts linking them (';'-separated), the relation kind (limitReason 0
// concept, 1 industry, 2 area), the push kind (limitUpReason 1 limit-up, 2 broken limit, 0 other) and the
// follower's price at the push (the pair's iPushTime: seconds since 1970; a record's: HHmmssfff). Prices, rises and closes after the push come from limitup/constituents.csv.
//   followpushes.csv  date (yyyyMMdd),time (HHmmssfff),limitCode,limitName,relateCode,relateName,tag,concepts,
//                     limitReason,limitUpReason,pushPrice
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
        private void RegisterFollowLimit(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[StockLimitServant + "/getTopRelateStock"] = p => GetTopRelateStock();
            handlers[StockLimitServant + "/getPushRecordMinute"] = p => GetPushRecordMinute(p.Get(Const.REQ, new PushRecordMinuteReq()));
        }

        /// <summary>
        /// The pushes of a day (iDate 0: the newest of the file) up to the minute iMaxMinute (HHmm), the
        /// latest first, at most iRows; each holds the limit-up stock and then the follower.
        /// </summary>
        private PushRecordMinuteRsp GetPushRecordMinute(PushRecordMinuteReq req)
        {
            var pushes = FollowPushes(req.iDate).Where(r => I(r["time"]) / 100000 <= req.iMaxMinute)
                .OrderByDescending(r => I(r["time"])).Take(Math.Max(req.iRows, 0)).ToList();
            if (pushes.Count == 0)
            {
                return new PushRecordMinuteRsp { iRetCode = NoDataCode, sRetMsg = "no pushes up to " + req.iMaxMinute };
            }
            return new PushRecordMinuteRsp
            {
                iRetCode = 0,
                vRecord = pushes.Select(r => new LimitRelatePushRecord
                {
                    iPushTime = I(r["time"]),
                    sLimitSecCode = r["limitCode"],
                    sLimitSecName = r["limitName"],
                    fLimitRise = DayRise(r["limitCode"], I(r["date"])),
                    vRelateInfos = new List<RelatePushInfo> { PushInfo(r, false), PushInfo(r, true) },
                }).ToList(),
            };
        }

        /// <summary>
        /// The newest day's limit-up stocks of the pushes, each with its latest follower: the stock's rise,
        /// run and concepts, the follower's rise, price, rise at the push and big-order rate.
        /// </summary>
        private TopRelateStockRsp GetTopRelateStock()
        {
            var pushes = FollowPushes(0).GroupBy(r => r["limitCode"]).Select(g => g.OrderByDescending(r => I(r["time"])).First()).ToList();
            if (pushes.Count == 0)
            {
                return new TopRelateStockRsp { iRetCode = NoDataCode, sRetMsg = "no pushes" };
            }
            var day = LimitRows(0);
            return new TopRelateStockRsp
            {
                iRetCode = 0,
                vRelate = pushes.Select(r =>
                {
                    var limit = day.FirstOrDefault(q => q["sDtSecCode"] == r["limitCode"]);
                    var follower = day.FirstOrDefault(q => q["sDtSecCode"] == r["relateCode"]);
                    float close = follower == null ? 0f : F(follower["fClose"]);
                    return new RelateStockPair
                    {
                        sLimitSecCode = r["limitCode"],
                        sLimitSecName = r["limitName"],
                        fRise = limit == null ? 0f : Rise(limit),
                        iContinue = LimitRun(r["limitCode"]),
                        fNow = limit == null ? 0f : F(limit["fNow"]),
                        sReason = r["concepts"].Replace(';', '+'),
                        sLimitWind = Concepts(r).FirstOrDefault() ?? string.Empty,
                        stLimitRelateInfo = new LimitRelateInfo
                        {
                            sDtSecCode = r["relateCode"],
                            sSecName = r["relateName"],
                            fRise = follower == null ? 0f : Rise(follower),
                            fNow = follower == null ? 0f : F(follower["fNow"]),
                            fPushRise = close == 0 ? 0f : (F(r["pushPrice"]) - close) / close * 100f,
                            iPushTime = PushSeconds(r),
                            PushDate = I(r["date"]),
                            fRelateScore = Concepts(r).Count,
                            vConcept = Concepts(r),
                            fBigOrderVolumeRate = follower == null ? 0f : F(follower["fBigOrderVolumeRate"]),
                            LimitReason = I(r["limitReason"]),
                            LimitUpReason = I(r["limitUpReason"]),
                        },
                    };
                }).ToList(),
            };
        }

        /// <summary>The stocks pushed together with the code (on any day), as getLimitDeduceStock's vRelateInfos.</summary>
        private List<RelatePushInfo> FollowPushInfos(string code)
        {
            return FollowPushes(-1).Where(r => r["limitCode"] == code || r["relateCode"] == code)
                .Select(r => PushInfo(r, r["limitCode"] == code)).ToList();
        }

        /// <summary>
        /// One side of a push: the limit-up stock, or the follower with its push price, its closes from the
        /// push day on and itself as the stock the record belongs to.
        /// </summary>
        private RelatePushInfo PushInfo(Dictionary<string, string> r, bool follower)
        {
            int date = I(r["date"]);
            string code = follower ? r["relateCode"] : r["limitCode"];
            var info = new RelatePushInfo
            {
                SecCode = code,
                StockName = follower ? r["relateName"] : r["limitName"],
                PushDate = date,
                PushTime = I(r["time"]),
                TagInfo = I(r["tag"]),
                ConceptInfo = Concepts(r).Select(c => new ConceptInfo { ConName = c }).ToList(),
                LimitReason = I(r["limitReason"]),
                LimitUpReason = I(r["limitUpReason"]),
            };
            if (follower)
            {
                info.fPushPrice = F(r["pushPrice"]);
                info.vClose = LimitCsv("constituents.csv").Where(q => q["sDtSecCode"] == code && I(q["date"]) >= date)
                    .GroupBy(q => I(q["date"])).OrderBy(g => g.Key).Select(g => F(g.First()["fNow"])).ToList();
                info.vRelateInfos = new List<RelatePushInfo> { new RelatePushInfo { SecCode = code, StockName = info.StockName } };
            }
            return info;
        }

        /// <summary>The push's local date and time as seconds since 1970 (the pair's iPushTime; the records carry HHmmssfff).</summary>
        private static int PushSeconds(Dictionary<string, string> r)
        {
            var at = DateTime.ParseExact(r["date"] + r["time"].PadLeft(9, '0'), "yyyyMMddHHmmssfff", CultureInfo.InvariantCulture);
            return (int)new DateTimeOffset(DateTime.SpecifyKind(at, DateTimeKind.Local)).ToUnixTimeSeconds();
        }

        /// <summary>The stock's rise (in %) on a day, 0 when the day holds no row of it.</summary>
        private float DayRise(string code, int date)
        {
            var row = LimitRows(date).FirstOrDefault(q => q["sDtSecCode"] == code);
            return row == null ? 0f : Rise(row);
        }

        /// <summary>The pushes of a day (0: the newest day of the file; -1: every day).</summary>
        private List<Dictionary<string, string>> FollowPushes(int date)
        {
            var rows = LimitCsv("followpushes.csv");
            if (date == 0 && rows.Count > 0)
            {
                date = rows.Max(r => I(r["date"]));
            }
            return rows.Where(r => date == -1 || I(r["date"]) == date).ToList();
        }

        private static List<string> Concepts(Dictionary<string, string> r)
        {
            return r["concepts"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static int I(string text)
        {
            return text.Length == 0 ? 0 : int.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
