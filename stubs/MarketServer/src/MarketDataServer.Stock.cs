// Stand-in for the market-data server (not the real service): the functions the single-stock page calls
// for ticks, price distribution, capital flow, plates and news, computed from files of the data folder:
//   tick/<code>.csv          TickDesc columns (iTime HHmmss, fNow, lNowVolume, iInOut 0 buy / 1 sell, iTradeIndex), oldest first
//   capitalflow/<code>.csv   CapitalFlow columns (lTime yyyyMMdd, fSuperin, fSuperout, fBigin, ...), oldest day first
//   plates.csv               sPlateCode,sPlateName,sDtSecCode: one row per member of a plate
//   news.csv                 NewsDesc columns (sDtSecCode, sNewsID, eNewsType, sTitle, sFrom, iTime, sDescription)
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
