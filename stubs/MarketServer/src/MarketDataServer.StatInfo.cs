// Stand-in for the market server's statistics servant (statinfo; not the real service): the distribution
// of the A shares' changes (limit up, 9-10 %, ... flat ..., limit down) computed from quotes.csv at the
// time asked, and the stocks related to a code (those sharing a plate with it, plates.csv).
// The stand-in keeps no history: a request for several entries gets the current one.
// The opening auction's limit list (getAuctionLimitDetail): the A shares of quotes.csv whose opening
// price (the auction's) reached their limit, with the limit now sealed or opened, their sealing amount
// from the Level-2 orders queued at the limit (orders/<code>.csv) and their 量比 (as QuotePCSort's).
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
        private const string StatInfoServant = "statinfo";

        private void RegisterStatInfo(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[StatInfoServant + "/getChangeStatDesc"] = p => GetChangeStatDesc(p.Get(Const.REQ, new ChangeStatReq()));
            handlers[StatInfoServant + "/getMarketRelateStock"] = p => GetMarketRelateStock(p.Get(Const.REQ, new MarketRelateStockReq()));
            handlers[StatInfoServant + "/getAuctionLimitDetail"] = p => GetAuctionLimitDetail(p.Get(Const.REQ, new AuctionLimitDetailReq()));
        }

        private ChangeStatRsp GetChangeStatDesc(ChangeStatReq req)
        {
            DateTime now = DateTime.Now;
            var desc = new ChangeStatDesc
            {
                sDate = now.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                sTime = now.ToString("HHmmss", CultureInfo.InvariantCulture),
            };
            foreach (SecQuote q in _quotes.Values.Where(q => SecType(q.sDtSecCode) == "01" || SecType(q.sDtSecCode) == "07"))
            {
                CountChange(desc, q);
            }
            return new ChangeStatRsp
            {
                vChangeStatDesc = req.iWantNum == 0 ? new List<ChangeStatDesc>() : new List<ChangeStatDesc> { desc },
                lTimeStamp = MarketData.TimeStamp(now),
            };
        }

        /// <summary>
        /// Counts one stock into its band: suspended, limit up/down (its fMaxLimit/fMinLimit reached, or without
        /// them 20 % on the STAR and ChiNext boards, 5 % for ST, else 10 %), flat, or the whole-percent band of its change.
        /// </summary>
        private static void CountChange(ChangeStatDesc d, SecQuote q)
        {
            if (q.eSecStatus == (int)E_SEC_STATUS.E_SS_SUSPENDED || q.fClose <= 0)
            {
                d.iChangeStop++;
                return;
            }
            (double up, double down) = LimitPrices(q);
            double pct = ChangePct(q.fNow, q.fClose);
            if (q.fNow >= up - 0.001) { d.iChangeMax++; return; }
            if (q.fNow <= down + 0.001) { d.iChangeMin++; return; }
            if (q.fNow == q.fClose) { d.iChange00++; return; }
            int band = Math.Min(9, (int)Math.Floor(Math.Abs(pct)));
            if (pct > 0)
            {
                switch (band)
                {
                    case 0: d.iChange01++; break;
                    case 1: d.iChange12++; break;
                    case 2: d.iChange23++; break;
                    case 3: d.iChange34++; break;
                    case 4: d.iChange45++; break;
                    case 5: d.iChange56++; break;
                    case 6: d.iChange67++; break;
                    case 7: d.iChange78++; break;
                    case 8: d.iChange89++; break;
                    default: d.iChange90++; break;
                }
            }
            else
            {
                switch (band)
                {
                    case 0: d.iChange10++; break;
                    case 1: d.iChange21++; break;
                    case 2: d.iChange32++; break;
                    case 3: d.iChange43++; break;
                    case 4: d.iChange54++; break;
                    case 5: d.iChange65++; break;
                    case 6: d.iChange76++; break;
                    case 7: d.iChange87++; break;
                    case 8: d.iChange98++; break;
                    default: d.iChange09++; break;
                }
            }
        }

        /// <summary>The limit prices: fMaxLimit/fMinLimit, or without them the previous close moved by the limit (LimitPct).</summary>
        private static (double up, double down) LimitPrices(SecQuote q)
        {
            double limit = LimitPct(q);
            return (q.fMaxLimit > 0 ? q.fMaxLimit : Math.Round(q.fClose * (1 + limit / 100.0), 2),
                q.fMinLimit > 0 ? q.fMinLimit : Math.Round(q.fClose * (1 - limit / 100.0), 2));
        }

        /// <summary>
        /// The A shares that opened at their limit, up (eSet 1), down (eSet 2) or both (0): sealed while the price
        /// is still there, else opened; the sealing amount is the volume queued at the limit on its side times the price.
        /// </summary>
        private AuctionLimitDetailRsp GetAuctionLimitDetail(AuctionLimitDetailReq req)
        {
            if (req.eSet < (int)AUCTION_LIMIT_INFO_SET.E_AUCTION_LIMIT_ALL || req.eSet > (int)AUCTION_LIMIT_INFO_SET.E_AUCTION_LIMIT_DOWN)
            {
                throw new NotServedException("auction limit set " + req.eSet + " not served");
            }
            var list = new List<AuctionLimitDetailInfo>();
            foreach (SecQuote q in _quotes.Values.Where(q => (SecType(q.sDtSecCode) == "01" || SecType(q.sDtSecCode) == "07") && q.fClose > 0 && q.fOpen > 0).OrderBy(q => q.sDtSecCode, StringComparer.Ordinal))
            {
                (double up, double down) = LimitPrices(q);
                bool isUp = q.fOpen >= up - 0.001;
                // Neither limit reached, or the list asked is the other side's.
                if ((!isUp && q.fOpen > down + 0.001) || req.eSet == (int)(isUp ? AUCTION_LIMIT_INFO_SET.E_AUCTION_LIMIT_DOWN : AUCTION_LIMIT_INFO_SET.E_AUCTION_LIMIT_UP))
                {
                    continue;
                }
                double limit = isUp ? up : down;
                bool sealedNow = isUp ? q.fNow >= up - 0.001 : q.fNow <= down + 0.001;
                double seal = sealedNow
                    ? Data.ReadTable<OrderDesc>("orders", q.sDtSecCode + ".csv").Where(o => o.iBSFlag == (isUp ? 1 : 0) && Math.Abs(o.fPrice - limit) < 0.001).Sum(o => o.lVolume) * limit
                    : 0;
                list.Add(new AuctionLimitDetailInfo
                {
                    sSecCode = q.sDtSecCode,
                    sCodeName = q.sSecName,
                    fSealOrderAmount = (float)seal,
                    fSealListRadio = q.fCirculationmarketvalue > 0 ? (float)(seal / q.fCirculationmarketvalue) : 0f,
                    iCodeStatus = (int)(isUp ? (sealedNow ? E_CODE_STATUS.UP : E_CODE_STATUS.UP_BREAK_BOARD) : (sealedNow ? E_CODE_STATUS.DOWN : E_CODE_STATUS.DOWN_BREAK_BOARD)),
                    fSealTransactionRadio = q.fAmout > 0 ? (float)(seal / q.fAmout) : 0f,
                    fQuoteChange = (float)(ChangePct(q.fNow, q.fClose) / 100),
                    fAmount = q.fAmout,
                    fHandTurnoverRate = q.fFhsl,
                    fVolumeRate = VolumeRatio(q),
                });
            }
            return new AuctionLimitDetailRsp { vAuctionLimitDetailInfo = list };
        }

        private static double LimitPct(SecQuote q)
        {
            string bare = Bare(q.sDtSecCode);
            if (bare.StartsWith("688", StringComparison.Ordinal) || (Market(q.sDtSecCode) == "00" && bare.StartsWith("30", StringComparison.Ordinal)))
            {
                return 20;
            }
            return (q.sSecName ?? string.Empty).Contains("ST") ? 5 : 10;
        }

        /// <summary>For each code asked, the stocks sharing a plate with it, most shared plates first (fScore: their number).</summary>
        private MarketRelateStockRsp GetMarketRelateStock(MarketRelateStockReq req)
        {
            List<PlateMemberRow> members = PlateMembers();
            return new MarketRelateStockRsp
            {
                iRetCode = 0,
                sRetMsg = string.Empty,
                vRelate = (req.vDtSecCode ?? new List<string>()).Select(code =>
                {
                    var plates = new HashSet<string>(members.Where(m => m.sDtSecCode == code).Select(m => m.sPlateCode));
                    return new MarketRelateStockPair
                    {
                        sDtSecCode = code,
                        vRelate = members.Where(m => plates.Contains(m.sPlateCode) && m.sDtSecCode != code)
                            .GroupBy(m => m.sDtSecCode)
                            .Select(g =>
                            {
                                _quotes.TryGetValue(g.Key, out SecQuote q);
                                return new MarketRelateStock
                                {
                                    sDtSecCode = g.Key,
                                    sSecName = q?.sSecName ?? string.Empty,
                                    fScore = g.Count(),
                                    fRise = q == null ? 0f : (float)ChangePct(q.fNow, q.fClose),
                                };
                            })
                            .OrderByDescending(r => r.fScore).ThenByDescending(r => r.fRise)
                            .ToList(),
                    };
                }).ToList(),
            };
        }
    }
}
