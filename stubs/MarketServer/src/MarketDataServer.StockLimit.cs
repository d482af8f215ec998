// Stand-in for the market-data server's limit-up servant "stocklimit" (not the real service): plates and
// their stocks of a day, and the day's limit-up ladder, from the data folder's limitup/ files, computed per
// request; also the day quotes of those plates and stocks (quote/getHisQuote) that the limit-up analysis
// asks for.
//   limitup/blocks.csv        blockCode,blockName,iBlockId,eBlockType,iDealAmount,fClose (the plate's level the day before)
//   limitup/constituents.csv  date (yyyyMMdd),blockCode,sDtSecCode,sSecName,fClose,fNow,attrs (';'-separated
//                             security attributes: 14/15 ST, 6 new stock),fBigOrderVolumeRate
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
        private const string StockLimitServant = "stocklimit";

        /// <summary>Return code of a day the data folder holds nothing for.</summary>
        public const int NoDataCode = 1;

        private void RegisterStockLimit(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[StockLimitServant + "/getConstituentStock"] = p => GetConstituentStock(p.Get(Const.REQ, new ConstituentStockReq()));
            handlers[StockLimitServant + "/getHotBlock"] = p => GetHotBlock(p.Get(Const.REQ, new HotBlockReq()));
            handlers[StockLimitServant + "/getTopBlock"] = p => GetTopBlock(p.Get(Const.REQ, new TopBlockReq()));
            handlers[StockLimitServant + "/getCurrentLimitStock"] = p => GetCurrentLimitStock();
            handlers[StockLimitServant + "/getContinueUpLimit"] = p => GetContinueUpLimit(p.Get(Const.REQ, new ContinueUpLimitReq()));
            handlers[StockLimitServant + "/getBlockDetail"] = p => GetBlockDetail(p.Get(Const.REQ, new BlockDetailReq()));
            handlers["quote/getHisQuote"] = p => GetHisQuote(p.Get(Const.REQ, new HisQuoteReq()));
            handlers[StockLimitServant + "/getLimitDeduceStock"] = p => GetLimitDeduceStock(p.Get(Const.REQ, new LimitDeduceStockReq()));
            handlers[StockLimitServant + "/getLimitDeduceBlock"] = p => GetLimitDeduceBlock(p.Get(Const.REQ, new LimitDeduceBlockReq()));
        }

        /// <summary>
        /// The stocks of a plate on a day (iDate 0: the newest day of the file); iLimitFlag 1 keeps only
        /// the stocks at their up limit (10 %, 5 % for ST, at two decimals).
        /// </summary>
        private ConstituentStockRsp GetConstituentStock(ConstituentStockReq req)
        {
            var rows = LimitRows(req.iDate).Where(r => r["blockCode"] == req.sBlockCode).ToList();
            if (rows.Count == 0)
            {
                return new ConstituentStockRsp { iRetCode = NoDataCode, sRetMsg = "no stocks for " + req.sBlockCode + " on " + req.iDate };
            }
            return new ConstituentStockRsp
            {
                iRetCode = 0,
                vConstituentStock = rows.Where(r => req.iLimitFlag != 1 || IsUpLimit(r)).Select(r => new ConstituentStock
                {
                    stSecQuote = new SecQuote { sDtSecCode = r["sDtSecCode"], sSecName = r["sSecName"], fClose = F(r["fClose"]), fNow = F(r["fNow"]) },
                    mSecAttr = Attrs(r).ToDictionary(a => a, a => "1"),
                    fBigOrderVolumeRate = F(r["fBigOrderVolumeRate"]),
                }).ToList(),
            };
        }

        /// <summary>The plates of the newest day (of a BLOCK_TYPE; 0 or 100: all), the most risen first, with their three most risen stocks.</summary>
        private HotBlockRsp GetHotBlock(HotBlockReq req)
        {
            var blocks = Blocks(0, req.eBlockType, req.bSt, req.bNew);
            return new HotBlockRsp
            {
                iRetCode = blocks.Count == 0 ? NoDataCode : 0,
                vDate = LimitRows(0).Select(r => int.Parse(r["date"], CultureInfo.InvariantCulture)).Distinct().ToList(),
                vHotBlock = blocks.Select(b => new HotBlock
                {
                    sBlockCode = b.Code,
                    sBlockName = b.Name,
                    iBlockId = b.Id,
                    eBlockType = b.Type,
                    entityCalcInfo = new BlockCalcInfo { fDiffv = b.Rise, iDealAmount = b.DealAmount },
                    vecTopThree = b.TopThree,
                }).ToList(),
            };
        }

        /// <summary>The iWantNum most risen plates of a day (iDate 0: the newest).</summary>
        private TopBlockRsp GetTopBlock(TopBlockReq req)
        {
            var blocks = Blocks(req.iDate, req.eBlockType, req.bSt, req.bNew);
            if (req.iWantNum > 0)
            {
                blocks = blocks.Take(req.iWantNum).ToList();
            }
            return new TopBlockRsp
            {
                iRetCode = blocks.Count == 0 ? NoDataCode : 0,
                vecTopBlock = blocks.Select(b => new TopBlock
                {
                    secCode = b.Code,
                    iBlockId = b.Id,
                    blockName = b.Name,
                    fDiffv = b.Rise,
                    iDealAmount = b.DealAmount,
                    vecTopThree = b.TopThree,
                }).ToList(),
            };
        }

        /// <summary>
        /// The plates of a day (iDate 0: the newest; vBlockCode empty: every plate) as quotes: the plate's
        /// level (blocks.csv fClose) moved by its stocks' mean rise, its up-limit count and of those the ST
        /// and new stocks, its stocks' mean big-order rate.
        /// </summary>
        private BlockDetailRsp GetBlockDetail(BlockDetailReq req)
        {
            var rows = LimitRows(req.iDate);
            var details = LimitCsv("blocks.csv")
                .Where(b => req.vBlockCode == null || req.vBlockCode.Count == 0 || req.vBlockCode.Contains(b["blockCode"]))
                .Select(b => new { Block = b, Stocks = rows.Where(r => r["blockCode"] == b["blockCode"]).ToList() })
                .Where(x => x.Stocks.Count > 0)
                .Select(x =>
                {
                    var up = x.Stocks.Where(IsUpLimit).ToList();
                    return new BlockDetail
                    {
                        stSecQuote = PlateQuote(x.Block, x.Stocks),
                        eBlockType = int.Parse(x.Block["eBlockType"], CultureInfo.InvariantCulture),
                        iStLimit = up.Count(r => Attrs(r).Any(a => a == 14 || a == 15)),
                        iNewLimit = up.Count(r => Attrs(r).Contains(6)),
                        fBigOrderVolumeRate = x.Stocks.Average(r => F(r["fBigOrderVolumeRate"])),
                    };
                }).ToList();
            return new BlockDetailRsp { iRetCode = details.Count == 0 ? NoDataCode : 0, sRetMsg = details.Count == 0 ? "no plates on " + req.iDate : string.Empty, vBlockDetail = details };
        }

        /// <summary>
        /// The quotes of the codes on a day (iDate 0: the newest): a plate of blocks.csv as in getBlockDetail,
        /// a stock from its constituent row of that day with its attributes; other codes are left out.
        /// </summary>
        private HisQuoteRsp GetHisQuote(HisQuoteReq req)
        {
            var rows = LimitRows(req.iDate);
            var blocks = LimitCsv("blocks.csv");
            var quotes = new List<SecHisQuote>();
            foreach (string code in (req.vDtSecCode ?? new List<string>()).Distinct())
            {
                var block = blocks.FirstOrDefault(b => b["blockCode"] == code);
                var stocks = rows.Where(r => r["blockCode"] == code).ToList();
                var stock = rows.FirstOrDefault(r => r["sDtSecCode"] == code);
                if (block != null && stocks.Count > 0)
                {
                    var up = stocks.Where(IsUpLimit).ToList();
                    quotes.Add(new SecHisQuote
                    {
                        stSecQuote = PlateQuote(block, stocks),
                        stQuoteExt = new QuoteExt
                        {
                            mSecAttr = new Dictionary<int, string>(),
                            iStLimit = up.Count(r => Attrs(r).Any(a => a == 14 || a == 15)),
                            iNewLimit = up.Count(r => Attrs(r).Contains(6)),
                        },
                    });
                }
                else if (stock != null)
                {
                    quotes.Add(new SecHisQuote
                    {
                        stSecQuote = new SecQuote { sDtSecCode = code, sSecName = stock["sSecName"], iTpFlag = 2, fClose = F(stock["fClose"]), fNow = F(stock["fNow"]) },
                        stQuoteExt = new QuoteExt { mSecAttr = Attrs(stock).ToDictionary(a => a, a => "1") },
                    });
                }
            }
            return new HisQuoteRsp { iDate = rows.Count == 0 ? req.iDate : int.Parse(rows[0]["date"], CultureInfo.InvariantCulture), vSecHisQuote = quotes };
        }

        /// <summary>A plate as a quote: its level (blocks.csv fClose) moved by its stocks' mean rise, with its up-limit count.</summary>
        private static SecQuote PlateQuote(Dictionary<string, string> block, List<Dictionary<string, string>> stocks)
        {
            float close = F(block["fClose"]);
            return new SecQuote
            {
                sDtSecCode = block["blockCode"],
                sSecName = block["blockName"],
                iTpFlag = 2,
                fClose = close,
                fNow = close * (1 + stocks.Average(Rise) / 100f),
                stOtherData = new OtherData { iUpLimitNum = stocks.Count(IsUpLimit) },
            };
        }

        /// <summary>The stocks at their up limit on the newest day, with their run of limit-up days.</summary>
        private CurrentLimitStockRsp GetCurrentLimitStock()
        {
            var rows = LimitRows(0).Where(IsUpLimit).GroupBy(r => r["sDtSecCode"]).Select(g => g.First()).ToList();
            return new CurrentLimitStockRsp
            {
                iRetCode = rows.Count == 0 ? NoDataCode : 0,
                vCurrentLimitStock = rows.Select(r => new CurrentLimitStock
                {
                    sDtSecCode = r["sDtSecCode"],
                    sSecName = r["sSecName"],
                    mSecAttr = Attrs(r).ToDictionary(a => a, a => "1"),
                    iContinue = LimitRun(r["sDtSecCode"]),
                    fNow = F(r["fNow"]),
                    fChangePercentRatio = Rise(r) / 100f,
                    fBigOrderVolumeRate = F(r["fBigOrderVolumeRate"]),
                }).ToList(),
            };
        }

        /// <summary>
        /// The limit-up ladder of a day (iDate 0: the newest): its stocks at their up limit (ST and new
        /// stocks only if asked for), grouped by their run of limit-up days up to that day, the longest first.
        /// </summary>
        private ContinueUpLimitRsp GetContinueUpLimit(ContinueUpLimitReq req)
        {
            var rows = LimitRows(req.iDate).Where(IsUpLimit)
                .Where(r => (req.bSt || !Attrs(r).Any(a => a == 14 || a == 15)) && (req.bNew || !Attrs(r).Contains(6)))
                .GroupBy(r => r["sDtSecCode"]).Select(g => g.First()).ToList();
            if (rows.Count == 0)
            {
                return new ContinueUpLimitRsp { iRetCode = NoDataCode, sRetMsg = "no up-limit stocks on " + req.iDate, iDate = req.iDate };
            }
            int date = int.Parse(rows[0]["date"], CultureInfo.InvariantCulture);
            return new ContinueUpLimitRsp
            {
                iRetCode = 0,
                iDate = date,
                stContinueUpLimitData = new ContinueUpLimitData
                {
                    vContinueUpLimit = rows.GroupBy(r => LimitRun(r["sDtSecCode"], date)).OrderByDescending(g => g.Key).Select(g => new ContinueUpLimit
                    {
                        iContinue = g.Key,
                        vContinueStock = g.Select(r => new StockBaseInfo
                        {
                            sDtSecCode = r["sDtSecCode"],
                            sSecName = r["sSecName"],
                            bSt = Attrs(r).Any(a => a == 14 || a == 15),
                            bNew = Attrs(r).Contains(6),
                        }).ToList(),
                    }).ToList(),
                },
            };
        }

        /// <summary>
        /// A stock's limit-up deduction on the newest day: its run, the plates it belongs to (each with that
        /// plate's up-limit stocks) and the related stocks (the other stocks of its plates, scored by the
        /// number of plates shared), and the pushes it was in with the other stock of each (vRelateInfos: MarketDataServer.FollowLimit.cs).
        /// </summary>
        private LimitDeduceStockRsp GetLimitDeduceStock(LimitDeduceStockReq req)
        {
            var day = LimitRows(0);
            var plates = day.Where(r => r["sDtSecCode"] == req.sDtSecCode).Select(r => r["blockCode"]).Distinct().ToList();
            if (plates.Count == 0)
            {
                return new LimitDeduceStockRsp { iRetCode = NoDataCode, sRetMsg = "no plate holds " + req.sDtSecCode, sDtSecCode = req.sDtSecCode };
            }
            int run = LimitRun(req.sDtSecCode);
            return new LimitDeduceStockRsp
            {
                iRetCode = 0,
                sDtSecCode = req.sDtSecCode,
                iContinue = run,
                sMDayNLimit = run > 0 ? run + "天" + run + "板" : string.Empty,
                sReason = string.Join("+", plates.Select(PlateName)),
                vSubject = plates.Select(LimitSubject).ToList(),
                vLimitRelateInfo = day.Where(r => plates.Contains(r["blockCode"]) && r["sDtSecCode"] != req.sDtSecCode)
                    .GroupBy(r => r["sDtSecCode"])
                    .OrderByDescending(g => g.Count()).ThenByDescending(g => Rise(g.First()))
                    .Select(g => new LimitRelateInfo
                    {
                        sDtSecCode = g.Key,
                        sSecName = g.First()["sSecName"],
                        fRise = Rise(g.First()),
                        fNow = F(g.First()["fNow"]),
                        fRelateScore = g.Count(),
                    }).ToList(),
                vRelateInfos = FollowPushInfos(req.sDtSecCode),
            };
        }

        /// <summary>A plate's up-limit stocks on the newest day.</summary>
        private LimitDeduceBlockRsp GetLimitDeduceBlock(LimitDeduceBlockReq req)
        {
            if (!LimitRows(0).Any(r => r["blockCode"] == req.sBlockCode))
            {
                return new LimitDeduceBlockRsp { iRetCode = NoDataCode, sRetMsg = "no stocks for " + req.sBlockCode, sBlockCode = req.sBlockCode };
            }
            return new LimitDeduceBlockRsp { iRetCode = 0, sBlockCode = req.sBlockCode, stLimitStockInSubject = LimitSubject(req.sBlockCode) };
        }

        private LimitStockInSubject LimitSubject(string blockCode)
        {
            return new LimitStockInSubject
            {
                sBlockCode = blockCode,
                sBlockName = PlateName(blockCode),
                vStockSubjectInfo = LimitRows(0).Where(r => r["blockCode"] == blockCode && IsUpLimit(r)).Select(r => new StockSubjectInfo
                {
                    sDtSecCode = r["sDtSecCode"],
                    sSecName = r["sSecName"],
                    iContinue = LimitRun(r["sDtSecCode"]),
                    vPlateInfo = LimitRows(0).Where(o => o["sDtSecCode"] == r["sDtSecCode"]).Select(o => new PlateInfo { sDtSecCode = o["blockCode"], sPlateName = PlateName(o["blockCode"]) }).ToList(),
                }).ToList(),
            };
        }

        private string PlateName(string blockCode)
        {
            return LimitCsv("blocks.csv").Where(b => b["blockCode"] == blockCode).Select(b => b["blockName"]).FirstOrDefault() ?? blockCode;
        }

        /// <summary>How many of the file's days, back from the newest (or from a given day), the stock closed at its up limit in a row.</summary>
        private int LimitRun(string code, int until = 0)
        {
            int run = 0;
            foreach (int date in LimitCsv("constituents.csv").Select(r => int.Parse(r["date"], CultureInfo.InvariantCulture)).Distinct().Where(d => until == 0 || d <= until).OrderByDescending(d => d))
            {
                var row = LimitRows(date).FirstOrDefault(r => r["sDtSecCode"] == code);
                if (row == null || !IsUpLimit(row))
                {
                    break;
                }
                run++;
            }
            return run;
        }

        private sealed class LimitBlock
        {
            public string Code, Name;
            public int Id, Type, Stocks, UpLimit;
            public long DealAmount;
            public float Rise;
            public List<BlockTopStock> TopThree;
        }

        /// <summary>
        /// Plates of a day with their mean rise (in %), the ST and new stocks left out unless asked for;
        /// BLOCK_TYPE.EFFECTIVE (今日有效): the plates holding a stock at its up limit that day.
        /// </summary>
        private List<LimitBlock> Blocks(int date, int blockType, bool withSt, bool withNew)
        {
            var rows = LimitRows(date).Where(r => (withSt || !Attrs(r).Any(a => a == 14 || a == 15)) && (withNew || !Attrs(r).Contains(6))).ToList();
            return LimitCsv("blocks.csv")
                .Where(b => blockType == 0 || blockType == 100 || blockType == (int)BLOCK_TYPE.EFFECTIVE || int.Parse(b["eBlockType"], CultureInfo.InvariantCulture) == blockType)
                .Select(b =>
                {
                    var stocks = rows.Where(r => r["blockCode"] == b["blockCode"]).ToList();
                    return new LimitBlock
                    {
                        Code = b["blockCode"],
                        Name = b["blockName"],
                        Id = int.Parse(b["iBlockId"], CultureInfo.InvariantCulture),
                        Type = int.Parse(b["eBlockType"], CultureInfo.InvariantCulture),
                        DealAmount = long.Parse(b["iDealAmount"], CultureInfo.InvariantCulture),
                        Rise = stocks.Count == 0 ? 0f : stocks.Average(Rise),
                        TopThree = stocks.OrderByDescending(Rise).Take(3).Select(r => new BlockTopStock
                        {
                            secCode = r["sDtSecCode"],
                            secName = r["sSecName"],
                            iBlockId = int.Parse(b["iBlockId"], CultureInfo.InvariantCulture),
                            fLastPrice = F(r["fNow"]),
                            fPreClosePrice = F(r["fClose"]),
                        }).ToList(),
                        Stocks = stocks.Count,
                        UpLimit = stocks.Count(IsUpLimit),
                    };
                })
                .Where(b => b.Stocks > 0 && (blockType != (int)BLOCK_TYPE.EFFECTIVE || b.UpLimit > 0))
                .OrderByDescending(b => b.Rise)
                .ToList();
        }

        /// <summary>The constituent rows of a day; day 0 is the newest day of the file.</summary>
        private List<Dictionary<string, string>> LimitRows(int date)
        {
            var rows = LimitCsv("constituents.csv");
            if (date == 0 && rows.Count > 0)
            {
                date = rows.Max(r => int.Parse(r["date"], CultureInfo.InvariantCulture));
            }
            return rows.Where(r => int.Parse(r["date"], CultureInfo.InvariantCulture) == date).ToList();
        }

        private static float Rise(Dictionary<string, string> row)
        {
            float close = F(row["fClose"]);
            return close == 0 ? 0f : (F(row["fNow"]) - close) / close * 100f;
        }

        private static bool IsUpLimit(Dictionary<string, string> row)
        {
            double ratio = Attrs(row).Any(a => a == 14 || a == 15) ? 1.05 : 1.10;
            return F(row["fNow"]) >= Math.Round(F(row["fClose"]) * ratio, 2) - 0.001;
        }

        private static List<int> Attrs(Dictionary<string, string> row)
        {
            return row["attrs"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(a => int.Parse(a, CultureInfo.InvariantCulture)).ToList();
        }

        private static float F(string text)
        {
            return text.Length == 0 ? 0f : float.Parse(text, CultureInfo.InvariantCulture);
        }

        private List<Dictionary<string, string>> LimitCsv(string name)
        {
            return Data.ReadRows("limitup", name);
        }
    }
}
