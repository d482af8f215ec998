// Stand-in for the market-data server's call-auction servant "stockcallauction" (not the real service), from
// the data folder's callauction/ files, computed per request:
//   callauction/stocks.csv   date (yyyyMMdd),sPlateCode,sPlateName,sStockCode,sStockName,dOpenRise,dCurrentRise,
//                            sDragonLevel,dVolumeRatio,pool (1: in the limit-up expectation pool)
//   callauction/breadth.csv  date,sIndexCode,sTime (HHmm),dIndexPreClose,dIndexNow,rises (';'-separated rises in %
//                            of that market's stocks at that time, counted into the change bands)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private const string CallAuctionServant = "stockcallauction";

        // Change bands by whole percent 0..9: up 0~1 % is iChange01 ... above 9 % iChange90; down likewise.
        private static readonly string[] UpBands = { "01", "12", "23", "34", "45", "56", "67", "78", "89", "90" };
        private static readonly string[] DownBands = { "10", "21", "32", "43", "54", "65", "76", "87", "98", "09" };

        private void RegisterCallAuction(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[CallAuctionServant + "/getEffectedDateList"] = p => GetEffectedDateList(p.Get(Const.REQ, new StockEffectedDateReq()));
            handlers[CallAuctionServant + "/stockCallAuctionQuery"] = p => StockCallAuctionQuery(p.Get(Const.REQ, new StockCallAuctionReq()), poolOnly: false);
            handlers[CallAuctionServant + "/limitUpExpectationQuery"] = p => StockCallAuctionQuery(p.Get(Const.REQ, new StockCallAuctionReq()), poolOnly: true);
            handlers[CallAuctionServant + "/getAutionInfo"] = p => GetAutionInfo(p.Get(Const.REQ, new AuctionInfoReq()));
        }

        /// <summary>The days of the file from iBegDate to iEndDate (0: no bound), oldest first.</summary>
        private StockEffectedDateRsp GetEffectedDateList(StockEffectedDateReq req)
        {
            var dates = AuctionCsv("stocks.csv").Select(r => int.Parse(r["date"], CultureInfo.InvariantCulture))
                .Where(d => (req.iBegDate == 0 || d >= req.iBegDate) && (req.iEndDate == 0 || d <= req.iEndDate))
                .Distinct().OrderBy(d => d).Select(d => d.ToString(CultureInfo.InvariantCulture)).ToList();
            return new StockEffectedDateRsp { vDate = dates, iRetCode = dates.Count == 0 ? NoDataCode : 0, sRetMsg = dates.Count == 0 ? "no auction days in the range" : string.Empty };
        }

        /// <summary>
        /// The plates of a day (sDate yyyyMMdd; empty: the newest day) with their stocks, the plate whose stocks
        /// opened highest (mean open rise) first and each plate's stocks by open rise; poolOnly keeps the pool's stocks.
        /// </summary>
        private StockCallAuctionRsp StockCallAuctionQuery(StockCallAuctionReq req, bool poolOnly)
        {
            var rows = AuctionDay(AuctionCsv("stocks.csv"), req.sDate).Where(r => !poolOnly || r["pool"] == "1").ToList();
            if (rows.Count == 0)
            {
                return new StockCallAuctionRsp { iRetCode = NoDataCode, sRetMsg = "no auction data for " + req.sDate };
            }
            var plates = rows.GroupBy(r => r["sPlateCode"])
                .OrderByDescending(g => g.Average(r => D(r["dOpenRise"])))
                .Select(g => new StockCallAuctionPlateItem
                {
                    sPlateCode = g.Key,
                    sPlateName = g.First()["sPlateName"],
                    vCallAuction = g.OrderByDescending(r => D(r["dOpenRise"])).Select(r => new StockCallAuctionItem
                    {
                        sPlateCode = r["sPlateCode"],
                        sPlateName = r["sPlateName"],
                        sStockCode = r["sStockCode"],
                        sStockName = r["sStockName"],
                        dOpenRise = D(r["dOpenRise"]),
                        dCurrentRise = D(r["dCurrentRise"]),
                        sDragonLevel = r["sDragonLevel"],
                        dVolumeRatio = D(r["dVolumeRatio"]),
                        sPublishDate = r["date"],
                    }).ToList(),
                }).ToList();
            return new StockCallAuctionRsp { iRetCode = 0, vPlateAndStock = plates };
        }

        /// <summary>Per index of the day, its auction breadth over time: the stocks counted into change bands.</summary>
        private AuctionInfoRsp GetAutionInfo(AuctionInfoReq req)
        {
            var rows = AuctionDay(AuctionCsv("breadth.csv"), req.sDate);
            if (rows.Count == 0)
            {
                return new AuctionInfoRsp { iRetCode = NoDataCode, sRetMsg = "no auction breadth for " + req.sDate, sDate = req.sDate };
            }
            string day = rows[0]["date"];
            return new AuctionInfoRsp
            {
                iRetCode = 0,
                sDate = day,
                mAution = rows.GroupBy(r => r["sIndexCode"]).ToDictionary(g => g.Key, g => new IndexAution
                {
                    sIndexCode = g.Key,
                    iDate = int.Parse(day, CultureInfo.InvariantCulture),
                    dPreClose = D(g.First()["dIndexPreClose"]),
                    vChangeStatDesc = g.OrderBy(r => r["sTime"]).Select(Breadth).ToList(),
                }),
            };
        }

        private static ChangeStatDesc Breadth(Dictionary<string, string> row)
        {
            var desc = new ChangeStatDesc
            {
                sDate = row["date"],
                sTime = row["sTime"],
                sIndexCode = row["sIndexCode"],
                dIndexPreClose = D(row["dIndexPreClose"]),
                dIndexNow = D(row["dIndexNow"]),
            };
            foreach (double rise in row["rises"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(D))
            {
                string band = rise >= 9.95 ? "Max" : rise <= -9.95 ? "Min" : rise == 0 ? "00"
                    : rise > 0 ? UpBands[Math.Min(9, (int)Math.Ceiling(rise) - 1)] : DownBands[Math.Min(9, (int)Math.Ceiling(-rise) - 1)];
                var property = typeof(ChangeStatDesc).GetProperty("iChange" + band);
                property.SetValue(desc, (int)property.GetValue(desc, null) + 1, null);
            }
            return desc;
        }

        /// <summary>The rows of one day (yyyyMMdd, or yyyy-MM-dd); an empty day is the newest of the file.</summary>
        private static List<Dictionary<string, string>> AuctionDay(List<Dictionary<string, string>> rows, string date)
        {
            string day = (date ?? string.Empty).Replace("-", string.Empty);
            if (day.Length == 0 && rows.Count > 0)
            {
                day = rows.Max(r => r["date"]);
            }
            return rows.Where(r => r["date"] == day).ToList();
        }

        private List<Dictionary<string, string>> AuctionCsv(string name)
        {
            return Data.ReadRows("callauction", name);
        }

        private static double D(string text)
        {
            return text.Length == 0 ? 0d : double.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
