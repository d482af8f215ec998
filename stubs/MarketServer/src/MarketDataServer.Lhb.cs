// Stand-in for the market-data server's dragon-tiger servant "lhb" (not the real service), from the data
// folder's lhb/ files (dates yyyy-MM-dd), computed per request:
//   lhb/stocks.csv       date,sDtSecCode,sSecName,eReasonType,fNow,dRise        (the stocks on the list)
//   lhb/departments.csv  date,sDtSecCode,eReasonType,sDepartCode,sDepartmentName,side (buy/sell),
//                        dTotalBuyAmount,dTotalSoldAmount                        (the seats of each listing)
//   lhb/idle.csv         date,sIdleID,sIdleName,sDtCode,sSecName,dRise,sCompanyCode,sCompanyName,eReasonType,
//                        dNetBuyBalance                                          (hot-money seats by trader)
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
        private const string LhbServant = "lhb";

        private void RegisterLhb(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[LhbServant + "/getLHBHistoryDateList"] = p => GetLhbHistoryDates(p.Get(Const.REQ, new LHBHistoryDateReq()));
            handlers[LhbServant + "/getLHBStockListExt"] = p => GetLhbStockList(p.Get(Const.REQ, new LHBStockListReq()));
            handlers[LhbServant + "/getLHBStockDetailExt"] = p => GetLhbStockDetail(p.Get(Const.REQ, new LHBStockDetailExtReq()));
            handlers[LhbServant + "/getLHBIdleStockList"] = p => GetLhbIdleStocks(p.Get(Const.REQ, new LHBIdleDailyTradeReq()));
        }

        /// <summary>The listing days of the years iBegDate to iEndDate, newest first.</summary>
        private LHBHistoryDateRsp GetLhbHistoryDates(LHBHistoryDateReq req)
        {
            var dates = LhbCsv("stocks.csv").Select(r => r["date"]).Distinct()
                .Where(d => int.Parse(d.Substring(0, 4), CultureInfo.InvariantCulture) >= req.iBegDate && int.Parse(d.Substring(0, 4), CultureInfo.InvariantCulture) <= req.iEndDate)
                .OrderByDescending(d => d, StringComparer.Ordinal).ToList();
            return new LHBHistoryDateRsp { vDate = dates, iRetCode = dates.Count == 0 ? NoDataCode : 0, sRetMsg = dates.Count == 0 ? "no listing days" : string.Empty };
        }

        /// <summary>The stocks listed on sDate with the buy, sell and net amounts of their seats.</summary>
        private LHBStockListRspExt GetLhbStockList(LHBStockListReq req)
        {
            var seats = LhbCsv("departments.csv").Where(r => r["date"] == req.sDate).ToList();
            var stocks = LhbCsv("stocks.csv").Where(r => r["date"] == req.sDate).Select(r =>
            {
                var own = seats.Where(s => s["sDtSecCode"] == r["sDtSecCode"] && s["eReasonType"] == r["eReasonType"]).ToList();
                double buy = own.Sum(s => D(s["dTotalBuyAmount"])), sold = own.Sum(s => D(s["dTotalSoldAmount"]));
                return new LHBStockListItem
                {
                    sDtSecCode = r["sDtSecCode"],
                    sSecName = r["sSecName"],
                    eReasonType = int.Parse(r["eReasonType"], CultureInfo.InvariantCulture),
                    fNow = (float)D(r["fNow"]),
                    dRise = D(r["dRise"]),
                    dTotalBuyAmount = buy,
                    dTotalSoldAmount = sold,
                    dTotalAmount = buy + sold,
                    dNetBuyAmount = buy - sold,
                    dNetBuyRatio = buy + sold == 0 ? 0 : (buy - sold) / (buy + sold) * 100,
                };
            }).ToList();
            return new LHBStockListRspExt { sDate = req.sDate, vLHBStock = stocks, iRetCode = stocks.Count == 0 ? NoDataCode : 0, sRetMsg = stocks.Count == 0 ? "no list on " + req.sDate : string.Empty };
        }

        /// <summary>One stock's seats on sDate per listing reason, and the days it was listed (newest first).</summary>
        private LHBStockDetailExtRsp GetLhbStockDetail(LHBStockDetailExtReq req)
        {
            var stock = LhbCsv("stocks.csv").Where(r => r["sDtSecCode"] == req.sDtSecCode).ToList();
            var today = stock.Where(r => r["date"] == req.sDate).ToList();
            if (today.Count == 0)
            {
                return new LHBStockDetailExtRsp { sDate = req.sDate, sDtSecCode = req.sDtSecCode, iRetCode = NoDataCode, sRetMsg = "not listed on " + req.sDate };
            }
            var seats = LhbCsv("departments.csv").Where(s => s["date"] == req.sDate && s["sDtSecCode"] == req.sDtSecCode).ToList();
            return new LHBStockDetailExtRsp
            {
                sDate = req.sDate,
                sDtSecCode = req.sDtSecCode,
                sSecName = today[0]["sSecName"],
                fNow = (float)D(today[0]["fNow"]),
                dRise = (float)D(today[0]["dRise"]),
                vDate = stock.Select(r => r["date"]).Distinct().OrderByDescending(d => d, StringComparer.Ordinal).ToList(),
                mDepartment = today.ToDictionary(r => int.Parse(r["eReasonType"], CultureInfo.InvariantCulture), r =>
                {
                    var own = seats.Where(s => s["eReasonType"] == r["eReasonType"]).ToList();
                    double buy = own.Sum(s => D(s["dTotalBuyAmount"])), sold = own.Sum(s => D(s["dTotalSoldAmount"]));
                    return new LHBDepartmentTransInfo
                    {
                        vDepartmentBuy = own.Where(s => s["side"] == "buy").Select(Seat).ToList(),
                        vDepartmentSell = own.Where(s => s["side"] == "sell").Select(Seat).ToList(),
                        dTotalBuyAmount = buy,
                        dTotalSoldAmount = sold,
                        dTotalAmount = buy + sold,
                        dNetBuyAmount = buy - sold,
                    };
                }),
            };
        }

        private static LHBDepartmentItem Seat(Dictionary<string, string> row)
        {
            double buy = D(row["dTotalBuyAmount"]), sold = D(row["dTotalSoldAmount"]);
            return new LHBDepartmentItem
            {
                sDepartCode = row["sDepartCode"],
                sDepartmentName = row["sDepartmentName"],
                eReasonType = int.Parse(row["eReasonType"], CultureInfo.InvariantCulture),
                dTotalBuyAmount = buy,
                dTotalSoldAmount = sold,
                dTotalAmount = buy + sold,
                dNetBuyAmount = buy - sold,
            };
        }

        /// <summary>The hot-money traders of sDate, each with the stocks its seats traded and the seats' net buys.</summary>
        private LHBIdleDailyTradeRsp GetLhbIdleStocks(LHBIdleDailyTradeReq req)
        {
            var rows = LhbCsv("idle.csv").Where(r => r["date"] == req.sDate).ToList();
            return new LHBIdleDailyTradeRsp
            {
                iRetCode = rows.Count == 0 ? NoDataCode : 0,
                sRetMsg = rows.Count == 0 ? "no hot-money trades on " + req.sDate : string.Empty,
                sDate = req.sDate,
                vDailyTrade = rows.GroupBy(r => r["sIdleID"]).Select(idle => new LHBIdleDailyTrade
                {
                    sIdleID = idle.Key,
                    sIdleName = idle.First()["sIdleName"],
                    vStockTrade = idle.GroupBy(r => r["sDtCode"]).Select(s => new LHBIdleStockTrade
                    {
                        sDtCode = s.Key,
                        sSecName = s.First()["sSecName"],
                        dRise = D(s.First()["dRise"]),
                        vCompanyTrade = s.Select(c => new LHBIdleCompanyTrade
                        {
                            sCompanyCode = c["sCompanyCode"],
                            sCompanyName = c["sCompanyName"],
                            eReasonType = int.Parse(c["eReasonType"], CultureInfo.InvariantCulture),
                            dNetBuyBalance = D(c["dNetBuyBalance"]),
                        }).ToList(),
                    }).ToList(),
                }).ToList(),
            };
        }

        private List<Dictionary<string, string>> LhbCsv(string name)
        {
            return Data.ReadRows("lhb", name);
        }
    }
}
