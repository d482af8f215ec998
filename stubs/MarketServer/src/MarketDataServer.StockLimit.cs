// Stand-in for the market-data server's limit-up servant "stocklimit" (not the real service): plates and
// their stocks of a day from the data folder's limitup/ files, computed per request.
//   limitup/blocks.csv        blockCode,blockName,iBlockId,eBlockType,iDealAmount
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

        private sealed class LimitBlock
        {
            public string Code, Name;
            public int Id, Type, Stocks;
            public long DealAmount;
            public float Rise;
            public List<BlockTopStock> TopThree;
        }

        /// <summary>Plates of a day with their mean rise (in %), the ST and new stocks left out unless asked for.</summary>
        private List<LimitBlock> Blocks(int date, int blockType, bool withSt, bool withNew)
        {
            var rows = LimitRows(date).Where(r => (withSt || !Attrs(r).Any(a => a == 14 || a == 15)) && (withNew || !Attrs(r).Contains(6))).ToList();
            return LimitCsv("blocks.csv")
                .Where(b => blockType == 0 || blockType == 100 || int.Parse(b["eBlockType"], CultureInfo.InvariantCulture) == blockType)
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
                    };
                })
                .Where(b => b.Stocks > 0)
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
            return Csv(Path.Combine(Data.Folder, "limitup", name));
        }

        /// <summary>The rows of a CSV file (header row first) as column name to text; none when the file is missing.</summary>
        private static List<Dictionary<string, string>> Csv(string path)
        {
            var rows = new List<Dictionary<string, string>>();
            if (!File.Exists(path))
            {
                return rows;
            }
            string[] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray();
            if (lines.Length == 0)
            {
                return rows;
            }
            string[] header = lines[0].Split(',').Select(h => h.Trim()).ToArray();
            foreach (string line in lines.Skip(1))
            {
                string[] cells = line.Split(',');
                var row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < header.Length; i++)
                {
                    row[header[i]] = i < cells.Length ? cells[i].Trim() : string.Empty;
                }
                rows.Add(row);
            }
            return rows;
        }
    }
}
