// Stand-in for the market-data server (not the real service): the functions the single-stock page calls
// for ticks, price distribution, capital flow, plates and news, computed from files of the data folder:
//   tick/<code>.csv          TickDesc columns (iTime HHmmss, fNow, lNowVolume, iInOut 0 buy / 1 sell, iTradeIndex), oldest first
//   capitalflow/<code>.csv   CapitalFlow columns (lTime yyyyMMdd, fSuperin, fSuperout, fBigin, ...), oldest day first
//   plates.csv               sPlateCode,sPlateName,sDtSecCode: one row per member of a plate
//   orders/<code>.csv        OrderDesc columns (iDate yyyyMMdd, iTime HHmmssfff, fPrice, lVolume, iBSFlag 0 ask / 1 bid, iOrderIndex), oldest first
//   news.csv                 NewsDesc columns (sDtSecCode, sNewsID, eNewsType, sTitle, sFrom, iTime, sDescription)
// The Level-2 tick and trade lists (getStockTick, getStockTrans) are read off the same tick file, one trade a
// row, with times as HHmmssfff; the large orders (getLargeUnit) are the ticks whose amount reaches a bound;
// the sorted quote lists (QuotePCSort) come off the quote file.
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private void RegisterStock(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            handlers[QuoteServant + "/getTick"] = p => GetTick(p.Get(Const.REQ, new TickReq()));
            handlers[QuoteServant + "/getPriceTick"] = p => GetPriceTick(p.Get(Const.REQ, new PriceTickReq()));
            handlers[QuoteServant + "/getCapitalFlow"] = p => GetCapitalFlow(p.Get(Const.REQ, new CapitalFlowReq()));
            handlers[QuoteServant + "/getCapitalDDZ"] = p => GetCapitalDDZ(p.Get(Const.REQ, new CapitalDDZReq()));
            handlers[QuoteServant + "/getPlateStockList"] = p => GetPlateStockList(p.Get(Const.REQ, new PlateStockListReq()));
            handlers[BaseServant + "/getStockPlateDetail"] = p => GetStockPlateDetail(p.Get(Const.REQ, new StockPlateDetailReq()));
            handlers["news/getMultiSecNewsList"] = p => GetMultiSecNewsList(p.Get(Const.REQ, new MultiSecNewsReq()));
            handlers[QuoteServant + "/getOrder"] = p => GetOrder(p.Get(Const.REQ, new OrderReq()));
            handlers[QuoteServant + "/getLargeUnit"] = p => GetLargeUnit(p.Get(Const.REQ, new LargeUnitReq()));
            handlers[QuoteServant + "/getStockTick"] = p => GetStockTick(p.Get(Const.REQ, new StockTickReq()));
            handlers[QuoteServant + "/getStockTrans"] = p => GetStockTrans(p.Get(Const.REQ, new StockTransReq()));
            handlers["QuotePCSort/getPCQuotePlateStockListSort"] = p =>
            {
                var req = p.Get(Const.REQ, new NFQuotePlateStockListReq());
                var members = Data.ReadTable<PlateMember>("plates.csv").Where(m => m.sPlateCode == req.sPlateCode).Select(m => m.sDtSecCode);
                return SortQuotes(members, req.eSortField, req.eSortDir, req.iStartIdx, req.iWantNum);
            };
            handlers["QuotePCSort/getPCQuotePortfiliSort"] = p =>
            {
                var req = p.Get(Const.REQ, new NFQuoteportfiliReq());
                return SortQuotes(req.vSecCode ?? new List<string>(), req.eSortField, req.eSortDir, req.iStartIdx, req.iWantNum);
            };
        }

        /// <summary>
        /// The day's trades between iStartTime and iEndTime (HHmmssfff) whose volume is at least iMinVol
        /// (when above 0) and at most iMaxVol (when above 0), the last iCount of them, oldest first.
        /// </summary>
        private StockTickRsp GetStockTick(StockTickReq req)
        {
            var ticks = Data.ReadTable<TickDesc>("tick", req.sDtSecCode + ".csv")
                .Where(t => L2Time(t) >= req.iStartTime && (req.iEndTime <= 0 || L2Time(t) <= req.iEndTime))
                .Where(t => (req.iMinVol <= 0 || t.lNowVolume >= req.iMinVol) && (req.iMaxVol <= 0 || t.lNowVolume <= req.iMaxVol))
                .Select(t => new StockTickDesc { iTime = L2Time(t), fNow = t.fNow, lNowVolume = t.lNowVolume, iInOut = t.iInOut, iNumtrades = 1, iRealNumtrades = 1 })
                .ToList();
            return new StockTickRsp { sDtSecCode = req.sDtSecCode, vL2TickDesc = Page(ticks, 0, req.iCount) };
        }

        /// <summary>
        /// Trades around iTickTime (HHmmssfff): iDirection 0 the last iCount at or before it, 1 the first
        /// iCount after it; oldest first.
        /// </summary>
        private StockTransRsp GetStockTrans(StockTransReq req)
        {
            var trades = Data.ReadTable<TickDesc>("tick", req.sDtSecCode + ".csv").Select(t => new TransDesc
            {
                iTradeRef = t.iTradeIndex,
                iTradeTime = L2Time(t),
                fTradePrice = t.fNow,
                lTradeQty = t.lNowVolume,
                fTradeMoney = t.fNow * t.lNowVolume,
                iTradeSide = t.iInOut,
            }).ToList();
            List<TransDesc> chosen = req.iDirection == 0
                ? Page(trades.Where(t => t.iTradeTime <= req.iTickTime).ToList(), 0, req.iCount)
                : trades.Where(t => t.iTradeTime > req.iTickTime).Take(req.iCount > 0 ? req.iCount : trades.Count).ToList();
            return new StockTransRsp { sDtSecCode = req.sDtSecCode, vTransDesc = chosen };
        }

        private static int L2Time(TickDesc tick) => tick.iTime * 1000;

        /// <summary>
        /// The Level-2 orders of one side (iOrderType 0 the ask side, 1 the bid side: the orders whose
        /// iBSFlag equals it), newest first, iWantnum of them from iStartxh.
        /// </summary>
        private OrderRsp GetOrder(OrderReq req)
        {
            var orders = Data.ReadTable<OrderDesc>("orders", req.sDtSecCode + ".csv").Where(o => o.iBSFlag == req.iOrderType).Reverse().ToList();
            int skip = Math.Max(0, req.iStartxh);
            return new OrderRsp
            {
                tL2Order = new L2Order { sDtSecCode = req.sDtSecCode, vOrderDesc = orders.Skip(skip).Take(req.iWantnum > 0 ? req.iWantnum : orders.Count).ToList() },
            };
        }

        /// <summary>Amount (price x volume) from which a trade counts as a large order, and as a super-large one.</summary>
        private const float LargeAmount = 200000f, SuperLargeAmount = 1000000f;

        /// <summary>
        /// The day's large orders: the ticks whose amount reaches LargeAmount, as large or super-large
        /// buys or sells by their side; sorted by iSort (2 amount, 3 volume, otherwise time) in the
        /// direction iDirection (2 ascending, otherwise descending), iNum of them (0: all).
        /// </summary>
        private LargeUnitRsp GetLargeUnit(LargeUnitReq req)
        {
            SecQuote quote = GetQuote(req.sDtSecCode);
            var units = Data.ReadTable<TickDesc>("tick", req.sDtSecCode + ".csv")
                .Where(t => t.fNow * t.lNowVolume >= LargeAmount)
                .Select(t =>
                {
                    bool super = t.fNow * t.lNowVolume >= SuperLargeAmount;
                    bool buy = t.iInOut == 0;
                    var time = DateTime.Today + new TimeSpan(t.iTime / 10000, t.iTime / 100 % 100, t.iTime % 100);
                    return new LargeUnitDesc
                    {
                        sDtSecCode = req.sDtSecCode,
                        sSecName = quote?.sSecName ?? string.Empty,
                        iTime = MarketData.TimeStamp(time),
                        fNow = t.fNow,
                        fClose = quote?.fClose ?? 0,
                        lLargeBuy = buy && !super ? t.lNowVolume : 0,
                        lLargeSell = !buy && !super ? t.lNowVolume : 0,
                        lSuperBuy = buy && super ? t.lNowVolume : 0,
                        lSuperSell = !buy && super ? t.lNowVolume : 0,
                    };
                });
            Func<LargeUnitDesc, double> key;
            switch (req.iSort)
            {
                case 2: key = u => u.fNow * (u.lLargeBuy + u.lLargeSell + u.lSuperBuy + u.lSuperSell); break;
                case 3: key = u => u.lLargeBuy + u.lLargeSell + u.lSuperBuy + u.lSuperSell; break;
                default: key = u => u.iTime; break;
            }
            var sorted = (req.iDirection == 2 ? units.OrderBy(key) : units.OrderByDescending(key)).ToList();
            return new LargeUnitRsp { vLargeUnitDesc = sorted.Take(req.iNum > 0 ? req.iNum : sorted.Count).ToList() };
        }

        /// <summary>
        /// The quotes of the codes (those without a quote are left out) sorted by the field asked for,
        /// in the direction asked for (0 descending, 1 ascending), from iStartIdx, iWantNum of them (0: all);
        /// a field the stand-in does not know keeps the codes' order.
        /// </summary>
        private NFQuoteSortRsp SortQuotes(IEnumerable<string> codes, int sortField, int sortDir, int start, int count)
        {
            var rows = codes.Distinct().Select(GetQuote).Where(q => q != null).Select(SortRow).ToList();
            Func<NFQuoteSortDesc, IComparable> key = PCSortKey(sortField);
            if (key != null)
            {
                rows = sortDir == 1 ? rows.OrderBy(key).ToList() : rows.OrderByDescending(key).ToList();
            }
            start = Math.Max(0, start);
            return new NFQuoteSortRsp { iTotalNum = rows.Count, vNFQuoteSortDesc = rows.Skip(start).Take(count > 0 ? count : rows.Count).ToList() };
        }

        /// <summary>iWantnum ticks ending iStartxh ticks before the newest (0: up to the newest), oldest first.</summary>
        private TickRsp GetTick(TickReq req)
        {
            List<TickDesc> ticks = Data.ReadTable<TickDesc>("tick", req.sDtSecCode + ".csv");
            return new TickRsp { vTickDesc = Page(ticks, req.iStartxh, req.iWantnum) };
        }

        /// <summary>
        /// The day's volume per price from the ticks: buy and sell volume (by iInOut) and the number of
        /// trades at each price, highest price first, paged like the ticks; lTotalVolume is the day's total.
        /// </summary>
        private PriceTickRsp GetPriceTick(PriceTickReq req)
        {
            List<TickDesc> ticks = Data.ReadTable<TickDesc>("tick", req.sDtSecCode + ".csv");
            List<PriceTickDesc> prices = ticks.GroupBy(t => t.fNow).OrderByDescending(g => g.Key).Select(g => new PriceTickDesc
            {
                fPrice = g.Key,
                lBuyVolume = g.Where(t => t.iInOut == 0).Sum(t => t.lNowVolume),
                lSellVolume = g.Where(t => t.iInOut != 0).Sum(t => t.lNowVolume),
                lNumtrades = g.Count(),
            }).ToList();
            int skip = Math.Max(0, req.iStartxh);
            return new PriceTickRsp
            {
                lTotalVolume = ticks.Sum(t => t.lNowVolume),
                vPriceTickDesc = prices.Skip(skip).Take(req.iWantnum > 0 ? req.iWantnum : prices.Count).ToList(),
            };
        }

        /// <summary>iNum days of capital flow ending iStartxh days before the newest, oldest first.</summary>
        private CapitalFlowRsp GetCapitalFlow(CapitalFlowReq req)
        {
            List<CapitalFlow> days = Data.ReadTable<CapitalFlow>("capitalflow", req.sDtSecCode + ".csv");
            return new CapitalFlowRsp { vCapitalFlow = Page(days, req.iStartxh, req.iNum) };
        }

        /// <summary>The capital flow days as in/out amounts per order size, newest day first.</summary>
        private CapitalDDZRsp GetCapitalDDZ(CapitalDDZReq req)
        {
            List<CapitalFlow> days = Data.ReadTable<CapitalFlow>("capitalflow", req.sDtSecCode + ".csv");
            days.Reverse();
            int skip = Math.Max(0, req.iStartxh);
            return new CapitalDDZRsp
            {
                vCapitalDDZDesc = days.Skip(skip).Take(req.iNum > 0 ? req.iNum : days.Count).Select(d => new CapitalDDZDesc
                {
                    lTime = d.lTime,
                    fSuperInAmt = d.fSuperin,
                    fSuperOutAmt = d.fSuperout,
                    fBigInAmt = d.fBigin,
                    fBigOutAmt = d.fBigout,
                    fMidInAmt = d.fMidin,
                    fMidOutAmt = d.fMidout,
                    fSmallInAmt = d.fSmallin,
                    fSmallOutAmt = d.fSmallout,
                }).ToList(),
            };
        }

        /// <summary>The members of a plate with their quotes (a member without a quote keeps only its code).</summary>
        private PlateStockListRsp GetPlateStockList(PlateStockListReq req)
        {
            return new PlateStockListRsp
            {
                vSecSimpleQuote = Data.ReadTable<PlateMember>("plates.csv").Where(m => m.sPlateCode == req.sDtSecCode).Select(m =>
                {
                    SecQuote quote = GetQuote(m.sDtSecCode);
                    return new SecSimpleQuote
                    {
                        sDtSecCode = m.sDtSecCode,
                        sSecName = quote?.sSecName ?? string.Empty,
                        fClose = quote?.fClose ?? 0,
                        fNow = quote?.fNow ?? 0,
                    };
                }).ToList(),
            };
        }

        /// <summary>For each code asked, the plates it belongs to.</summary>
        private StockPlateDetailRsp GetStockPlateDetail(StockPlateDetailReq req)
        {
            List<PlateMember> members = Data.ReadTable<PlateMember>("plates.csv");
            return new StockPlateDetailRsp
            {
                iRetCode = 0,
                sRetMsg = string.Empty,
                vPlateDetail = (req.vDtSecCode ?? new List<string>()).Select(code => new StockPlateDetail
                {
                    sDtSecCode = code,
                    vPlateData = members.Where(m => m.sDtSecCode == code).Select(m => new PlateData { sDtCode = m.sPlateCode, sName = m.sPlateName }).ToList(),
                }).ToList(),
            };
        }

        /// <summary>The news of the codes asked, of the type asked (0: every type), newest first, one page of iPageSize.</summary>
        private MultiSecNewsRsp GetMultiSecNewsList(MultiSecNewsReq req)
        {
            var codes = new HashSet<string>(req.vDtSecCode ?? new List<string>());
            List<NewsDesc> news = Data.ReadTable<NewsDesc>("news.csv")
                .Where(n => codes.Contains(n.sDtSecCode) && (req.eNewsType == 0 || n.eNewsType == req.eNewsType))
                .OrderByDescending(n => n.iTime).ToList();
            int size = req.iPageSize > 0 ? req.iPageSize : news.Count;
            int page = Math.Max(1, req.iPageNo);
            return new MultiSecNewsRsp
            {
                iPageNo = page,
                iPageSize = size,
                iTotal = news.Count,
                iPageNum = size == 0 ? 0 : (news.Count + size - 1) / size,
                vMultiSecNewsItem = news.Skip((page - 1) * size).Take(size).Select(n => new MultiSecNewsItem
                {
                    sDtSecCode = n.sDtSecCode,
                    sSecName = GetQuote(n.sDtSecCode)?.sSecName ?? string.Empty,
                    stNewsDesc = n,
                }).ToList(),
            };
        }

        /// <summary>count items ending start items before the last (0: up to the last); count 0 gives all.</summary>
        private static List<T> Page<T>(List<T> items, int start, int count)
        {
            int end = Math.Max(0, items.Count - Math.Max(0, start));
            int begin = count > 0 ? Math.Max(0, end - count) : 0;
            return items.Skip(begin).Take(end - begin).ToList();
        }

        /// <summary>A row of plates.csv.</summary>
        public sealed class PlateMember
        {
            public string sPlateCode { get; set; }

            public string sPlateName { get; set; }

            public string sDtSecCode { get; set; }
        }
    }
}
