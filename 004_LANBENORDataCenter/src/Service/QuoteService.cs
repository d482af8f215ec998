/*
 * Gives the program typed calls for quotes, K-lines, trends, ticks, capital flows, sorted lists,
 * plate and index members, holidays and level-2 data. Each method fills or takes a request, picks
 * a servant and function constant, and sends it once through a new request object whose class
 * decides the connection: QuoteRequest, L2QuoteRequest, ServiceRequest, SubscribeRequest or
 * L2SubscribeRequest. Methods that take a QuoteLevel leave that choice to the private Request
 * helper. Sync forms return the Response, and async forms hand it to the callback. The class has
 * no fields, so no call depends on an earlier one.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Quotes, K-lines, trends, ticks, capital flows, sorting and level-2 data over the quote
    /// connections (level 2 over the L2 ones); subscriptions over the subscribe connections,
    /// whose pushes QuoteCore receives.
    /// </summary>
    internal sealed class QuoteService : IQuoteService
    {
        /// <summary>
        /// Subscription is the only call with a caller-set timeout, which is passed to Send
        /// unchanged and is 5000 by default. Level2 picks L2SubscribeRequest and every other level
        /// picks SubscribeRequest. Both use the SUBCRIBLE servant and DO_SUBSCRIBLE function, so
        /// only the connection changes.
        /// </summary>
        public Response<SubInfoRsp> DoSubscrible(SubInfoReq req, QuoteLevel quoteLevel = QuoteLevel.NORMAL, Int32 timeout = 5000)
        {
            if (quoteLevel == QuoteLevel.Level2)
            {
                return new L2SubscribeRequest<SubInfoReq, SubInfoRsp>(ProtocolServantNameConst.SUBCRIBLE, ProtocolFuncNameConst.DO_SUBSCRIBLE).Send(req, timeout);
            }
            return new SubscribeRequest<SubInfoReq, SubInfoRsp>(ProtocolServantNameConst.SUBCRIBLE, ProtocolFuncNameConst.DO_SUBSCRIBLE).Send(req, timeout);
        }

        /// <summary>
        /// Sends an empty TradingTimeReq, so nothing the caller supplies shapes the reply.
        /// </summary>
        public Response<TradingTimeRsp> GetTradingTime()
        {
            return new QuoteRequest<TradingTimeReq, TradingTimeRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_TRADINGTIME).Send(new TradingTimeReq());
        }

        /// <summary>
        /// The level changes both the function and the connection. Level2 sends GET_L2QUOTE through
        /// the L2QuoteRequest branch of Request, while NORMAL, or any other level, sends GET_QUOTE
        /// through QuoteRequest. The request refers to the caller's list itself, not a copy.
        /// </summary>
        public Response<QuoteRsp> GetQuote(List<string> stockList, QuoteLevel quoteLevel = QuoteLevel.NORMAL)
        {
            var req = new QuoteReq();
            req.vDtSecCode = stockList;
            return Request<QuoteReq, QuoteRsp>(ProtocolServantNameConst.QUOTE, quoteLevel == QuoteLevel.Level2 ? ProtocolFuncNameConst.GET_L2QUOTE : ProtocolFuncNameConst.GET_QUOTE, quoteLevel).Send(req);
        }

        /// <summary>
        /// Routed the same way as GetQuote. This returns nothing, so the reply is seen only through
        /// callBack.
        /// </summary>
        public void GetQuoteAsync(List<string> stockList, Action<Response<QuoteRsp>> callBack = null, QuoteLevel quoteLevel = QuoteLevel.NORMAL)
        {
            var req = new QuoteReq();
            req.vDtSecCode = stockList;
            Request<QuoteReq, QuoteRsp>(ProtocolServantNameConst.QUOTE, quoteLevel == QuoteLevel.Level2 ? ProtocolFuncNameConst.GET_L2QUOTE : ProtocolFuncNameConst.GET_QUOTE, quoteLevel).SendAsync(req, callBack);
        }

        /// <summary>
        /// type is cast to int for eKLineType, while restoration is stored as the enum itself.
        /// startIndex fills iStartxh and count fills iWantnum; for example, (code, 0, 120) sets
        /// iStartxh 0 and iWantnum 120, with day bars and forward restoration by default. The
        /// request goes to the KLINE servant, not QUOTE.
        /// </summary>
        public Response<KLineRsp> GetKLine(string stockCode, int startIndex, int count, E_K_LINE_TYPE type = E_K_LINE_TYPE.DAY, E_RESTORATION_TYPE restoration = E_RESTORATION_TYPE.FORWARD)
        {
            var req = new KLineReq();
            req.sDtSecCode = stockCode;
            req.iStartxh = startIndex;
            req.iWantnum = count;
            req.eKLineType = (int)type;
            req.iRestorationType = restoration;
            return new QuoteRequest<KLineReq, KLineRsp>(ProtocolServantNameConst.KLINE, ProtocolFuncNameConst.GET_KLINE).Send(req);
        }

        /// <summary>
        /// Builds the same KLineReq as GetKLine. The callback comes last, after the defaulted type
        /// and restoration, so a caller who wants those defaults must pass callback by name.
        /// </summary>
        public void GetKLineAsync(string stockCode, int startIndex, int count, E_K_LINE_TYPE type = E_K_LINE_TYPE.DAY, E_RESTORATION_TYPE restoration = E_RESTORATION_TYPE.FORWARD, Action<Response<KLineRsp>> callback = null)
        {
            var req = new KLineReq();
            req.sDtSecCode = stockCode;
            req.iStartxh = startIndex;
            req.iWantnum = count;
            req.eKLineType = (int)type;
            req.iRestorationType = restoration;
            new QuoteRequest<KLineReq, KLineRsp>(ProtocolServantNameConst.KLINE, ProtocolFuncNameConst.GET_KLINE).SendAsync(req, callback);
        }

        /// <summary>
        /// The three numeric arguments default to 0 and are sent as given. The default trend type
        /// is INT_DATE, cast to int for eTrendReqType.
        /// </summary>
        public Response<TrendRsp> GetTrend(string stockCode, E_TREND_REQ_TYPE trendReqType = E_TREND_REQ_TYPE.INT_DATE, int reqMinute = 0, int reqCount = 0, int reqDataMinute = 0)
        {
            var req = new TrendReq();
            req.sDtSecCode = stockCode;
            req.eTrendReqType = (int)trendReqType;
            req.iMinute = reqMinute;
            req.iWantnum = reqCount;
            req.iReqDataMinute = reqDataMinute;
            return new QuoteRequest<TrendReq, TrendRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_TREND).Send(req);
        }

        /// <summary>
        /// Fills TrendReq exactly as GetTrend does; only the function constant differs,
        /// GET_TREND_SEC instead of GET_TREND.
        /// </summary>
        public Response<TrendRsp> GetTrendSec(string stockCode, E_TREND_REQ_TYPE trendReqType = E_TREND_REQ_TYPE.INT_DATE, int reqMinute = 0, int reqCount = 0, int reqDataMinute = 0)
        {
            var req = new TrendReq();
            req.sDtSecCode = stockCode;
            req.eTrendReqType = (int)trendReqType;
            req.iMinute = reqMinute;
            req.iWantnum = reqCount;
            req.iReqDataMinute = reqDataMinute;
            return new QuoteRequest<TrendReq, TrendRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_TREND_SEC).Send(req);
        }

        /// <summary>
        /// The defaults send iStartxh 0, iNum 1 and the DAY type, cast to int, in eCapitalDDZType.
        /// The overload further down that takes a ready CapitalDDZReq targets the same function.
        /// </summary>
        public Response<CapitalDDZRsp> GetCapitalDDZ(string stockCode, int startIndex = 0, int num = 1, E_CAPITAL_DDZ_TYPE type = E_CAPITAL_DDZ_TYPE.DAY)
        {
            var req = new CapitalDDZReq();
            req.sDtSecCode = stockCode;
            req.iStartxh = startIndex;
            req.iNum = num;
            req.eCapitalDDZType = (int)type;
            return new QuoteRequest<CapitalDDZReq, CapitalDDZRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_CAPITALDDZ).Send(req);
        }

        /// <summary>
        /// Unlike GetCapitalDDZ, the E_CAPITAL_DDZ_TYPE value lands in iPeriod. The defaults also
        /// differ: INT_DATE and five items from index 0.
        /// </summary>
        public Response<CapitalFlowRsp> GetCapitalFlow(string stockCode, int startIndex = 0, int num = 5, E_CAPITAL_DDZ_TYPE type = E_CAPITAL_DDZ_TYPE.INT_DATE)
        {
            var req = new CapitalFlowReq();
            req.sDtSecCode = stockCode;
            req.iPeriod = (int)type;
            req.iStartxh = startIndex;
            req.iNum = num;
            return new QuoteRequest<CapitalFlowReq, CapitalFlowRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_CAPITALFLOW).Send(req);
        }

        public Response<PlateStockListRsp> GetPlateStockList(string plateCode)
        {
            var req = new PlateStockListReq();
            req.sDtSecCode = plateCode;
            return new QuoteRequest<PlateStockListReq, PlateStockListRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_PLATESTOCKLIST).Send(req);
        }

        public void GetPlateStockListAsync(string plateCode, Action<Response<PlateStockListRsp>> callBack = null)
        {
            var req = new PlateStockListReq();
            req.sDtSecCode = plateCode;
            new QuoteRequest<PlateStockListReq, PlateStockListRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_PLATESTOCKLIST).SendAsync(req, callBack);
        }

        /// <summary>
        /// Both tick forms default to 100 items from index 0. GetPriceTick below fills the same
        /// three fields but targets GET_PRICE_TICK.
        /// </summary>
        public Response<TickRsp> GetTick(string stockCode, int startIndex = 0, int count = 100)
        {
            var req = new TickReq();
            req.sDtSecCode = stockCode;
            req.iStartxh = startIndex;
            req.iWantnum = count;
            return new QuoteRequest<TickReq, TickRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_TICK).Send(req);
        }

        public void GetTickAsync(string stockCode, int startIndex = 0, int count = 100, Action<Response<TickRsp>> callBack = null)
        {
            var req = new TickReq();
            req.sDtSecCode = stockCode;
            req.iStartxh = startIndex;
            req.iWantnum = count;
            new QuoteRequest<TickReq, TickRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_TICK).SendAsync(req, callBack);
        }

        public Response<PriceTickRsp> GetPriceTick(string stockCode, int startIndex = 0, int count = 100)
        {
            var req = new PriceTickReq();
            req.sDtSecCode = stockCode;
            req.iStartxh = startIndex;
            req.iWantnum = count;
            return new QuoteRequest<PriceTickReq, PriceTickRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_PRICE_TICK).Send(req);
        }

        public void GetPriceTickAsync(string stockCode, int startIndex = 0, int count = 100, Action<Response<PriceTickRsp>> callBack = null)
        {
            var req = new PriceTickReq();
            req.sDtSecCode = stockCode;
            req.iStartxh = startIndex;
            req.iWantnum = count;
            new QuoteRequest<PriceTickReq, PriceTickRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_PRICE_TICK).SendAsync(req, callBack);
        }

        /// <summary>
        /// The argument wraps the payload: req.Data is sent, and req.RequestId is also handed to
        /// SendAsync, the only call here that forwards a caller-supplied id. req itself is
        /// dereferenced, so a null argument throws before anything is sent. The request goes to the
        /// SEARCH servant through ServiceRequest, not a quote connection.
        /// </summary>
        public void GetKeyboradWizard(SocketReqest<CommonSearchReq> req, Action<Response<CommonSearchRsp>> callBack = null)
        {
            new ServiceRequest<CommonSearchReq, CommonSearchRsp>(ProtocolServantNameConst.SEARCH, ProtocolFuncNameConst.SEARCH_STOCK).SendAsync(req.Data, callBack, req.RequestId);
        }

        public void GetPlateQuoteAsync(PlateQuoteReq req, Action<Response<PlateQuoteRsp>> callBack = null)
        {
            new QuoteRequest<PlateQuoteReq, PlateQuoteRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_PLATEQUOTE).SendAsync(req, callBack);
        }

        public Response<PlateQuoteRsp> GetPlateQuote(PlateQuoteReq req)
        {
            return new QuoteRequest<PlateQuoteReq, PlateQuoteRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_PLATEQUOTE).Send(req);
        }

        public void GetCapitalDetailAsync(CapitalDetailReq req, Action<Response<CapitalDetailRsp>> callBack = null)
        {
            new QuoteRequest<CapitalDetailReq, CapitalDetailRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_CAPITALDETAIL).SendAsync(req, callBack);
        }

        public void GetLargeUnitAsync(LargeUnitReq req, Action<Response<LargeUnitRsp>> callBack = null)
        {
            new QuoteRequest<LargeUnitReq, LargeUnitRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_LARGEUNITASYNC).SendAsync(req, callBack);
        }

        public void GetIndexStocksAsync(GetIndexStocksReq req, Action<Response<GetIndexStocksRsp>> callBack = null)
        {
            new QuoteRequest<GetIndexStocksReq, GetIndexStocksRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_INDEXSTOCKS).SendAsync(req, callBack);
        }

        public Response<GetIndexStocksRsp> GetIndexStocks(GetIndexStocksReq req)
        {
            return new QuoteRequest<GetIndexStocksReq, GetIndexStocksRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_INDEXSTOCKS).Send(req);
        }

        /// <summary>
        /// The sorted-list calls on QUOTEPCSORT that take a level route through Request. Level2
        /// picks the L2 quote connection, while the function name stays GET_PCQUOTESORT in both
        /// cases.
        /// </summary>
        public void GetPCQuoteSortAsync(NFQuoteSortReq req, QuoteLevel level, Action<Response<NFQuoteSortRsp>> callBack = null)
        {
            Request<NFQuoteSortReq, NFQuoteSortRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_PCQUOTESORT, level).SendAsync(req, callBack);
        }

        public Response<NFQuoteSortRsp> GetPCQuoteSort(NFQuoteSortReq req, QuoteLevel level)
        {
            return Request<NFQuoteSortReq, NFQuoteSortRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_PCQUOTESORT, level).Send(req);
        }

        public void GetPCQuotePlateStockListSortAsync(NFQuotePlateStockListReq req, QuoteLevel level, Action<Response<NFQuoteSortRsp>> callBack = null)
        {
            Request<NFQuotePlateStockListReq, NFQuoteSortRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_PCQUOTEPLATESTOCKLISTSORT, level).SendAsync(req, callBack);
        }

        /// <summary>
        /// Only this sync form gives level a default, NORMAL. Its async twin and the other sort
        /// methods require the caller to pass a level.
        /// </summary>
        public Response<NFQuoteSortRsp> GetPCQuotePlateStockListSort(NFQuotePlateStockListReq req, QuoteLevel level = QuoteLevel.NORMAL)
        {
            return Request<NFQuotePlateStockListReq, NFQuoteSortRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_PCQUOTEPLATESTOCKLISTSORT, level).Send(req);
        }

        public void GetPCQuotePortfiliSortAsync(NFQuoteportfiliReq req, QuoteLevel level, Action<Response<NFQuoteSortRsp>> callBack = null)
        {
            Request<NFQuoteportfiliReq, NFQuoteSortRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_PCQUOTEPORTFILISORT, level).SendAsync(req, callBack);
        }

        public Response<NFQuoteSortRsp> GetPCQuotePortfiliSort(NFQuoteportfiliReq req, QuoteLevel level)
        {
            return Request<NFQuoteportfiliReq, NFQuoteSortRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_PCQUOTEPORTFILISORT, level).Send(req);
        }

        /// <summary>
        /// Plate ranking takes no level and always uses QuoteRequest, although it shares the
        /// QUOTEPCSORT servant with the sort calls around it.
        /// </summary>
        public void GetQuotePlateRankingBySecCodeAsync(NFQuotePCSortRankingReq req, Action<Response<NFQuotePCSortRankingRsp>> callBack = null)
        {
            new QuoteRequest<NFQuotePCSortRankingReq, NFQuotePCSortRankingRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_QUOTEPLATERANKINGBYSECCODE).SendAsync(req, callBack);
        }

        public Response<NFQuotePCSortRankingRsp> GetQuotePlateRankingBySecCode(NFQuotePCSortRankingReq req)
        {
            return new QuoteRequest<NFQuotePCSortRankingReq, NFQuotePCSortRankingRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_QUOTEPLATERANKINGBYSECCODE).Send(req);
        }

        public void GetPCQuoteIndexStockListSortAsync(NFQuoteIndexStockListReq req, QuoteLevel level, Action<Response<NFQuoteSortRsp>> callBack = null)
        {
            Request<NFQuoteIndexStockListReq, NFQuoteSortRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_PCQUOTEINDEXSTOCKLISTSORT, level).SendAsync(req, callBack);
        }

        /// <summary>
        /// This sync form takes no level and always uses QuoteRequest, while its async twin above
        /// routes by level. A caller who needs the level-2 connection for this list has to use the
        /// async form with QuoteLevel.Level2.
        /// </summary>
        public Response<NFQuoteSortRsp> GetPCQuoteIndexStockListSort(NFQuoteIndexStockListReq req)
        {
            return new QuoteRequest<NFQuoteIndexStockListReq, NFQuoteSortRsp>(ProtocolServantNameConst.QUOTEPCSORT, ProtocolFuncNameConst.GET_PCQUOTEINDEXSTOCKLISTSORT).Send(req);
        }

        /// <summary>
        /// Holiday lookups go to the BASE servant through ServiceRequest. GetHoliDayByConf below
        /// sends the same HoliDayReq to GET_HOLIDAY_BY_CONF instead.
        /// </summary>
        public Response<HoliDayRsp> GetHoliDay(HoliDayReq req)
        {
            return new ServiceRequest<HoliDayReq, HoliDayRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_HOLIDAY).Send(req);
        }

        public void GetHoliDayAsync(HoliDayReq req, Action<Response<HoliDayRsp>> callBack = null)
        {
            new ServiceRequest<HoliDayReq, HoliDayRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_HOLIDAY).SendAsync(req, callBack);
        }

        public Response<HoliDayRsp> GetHoliDayByConf(HoliDayReq req)
        {
            return new ServiceRequest<HoliDayReq, HoliDayRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_HOLIDAY_BY_CONF).Send(req);
        }

        public void GetHoliDayByConfAsync(HoliDayReq req, Action<Response<HoliDayRsp>> callBack = null)
        {
            new ServiceRequest<HoliDayReq, HoliDayRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_HOLIDAY_BY_CONF).SendAsync(req, callBack);
        }

        public void GetWindCodeListAsync(WindCodeReq req, Action<Response<WindCodeRsp>> callBack = null)
        {
            new ServiceRequest<WindCodeReq, WindCodeRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_WINDCODELIST).SendAsync(req, callBack);
        }

        /// <summary>
        /// From here on, the level-2 calls always use L2QuoteRequest and offer no level to choose,
        /// yet they still name the QUOTE servant. The connection, not the servant, is what
        /// separates them from the ordinary quote calls.
        /// </summary>
        public void GetLevel2TransAsync(TransReq req, Action<Response<TransRsp>> callBack = null)
        {
            new L2QuoteRequest<TransReq, TransRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_TRANS).SendAsync(req, callBack);
        }

        public Response<Trans2TickRsp> GetTrans2Tick(Trans2TickReq req)
        {
            return new L2QuoteRequest<Trans2TickReq, Trans2TickRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_TRANS2TICK).Send(req);
        }

        /// <summary>
        /// A call that passes only req binds to the sync overload above, because C# prefers the
        /// candidate with no omitted optional arguments. To reach this async form, the callback
        /// must be written out. The same holds for GetStockTrans, GetThousandQuote and
        /// GetNFCapitalAllDDZ.
        /// </summary>
        public void GetTrans2Tick(Trans2TickReq req, Action<Response<Trans2TickRsp>> callBack = null)
        {
            new L2QuoteRequest<Trans2TickReq, Trans2TickRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_TRANS2TICK).SendAsync(req, callBack);
        }

        public void GetOrderQueue(OrderQueueReq req, Action<Response<OrderQueueRsp>> callBack = null)
        {
            new L2QuoteRequest<OrderQueueReq, OrderQueueRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_ORDERQUEUE).SendAsync(req, callBack);
        }

        /// <summary>
        /// Takes QueryPCThousandQuoteReq but replies with the same QueryThousandQuoteRes as
        /// GetThousandQuote, under a different function constant.
        /// </summary>
        public void GetPCThousandQuote(QueryPCThousandQuoteReq req, Action<Response<QueryThousandQuoteRes>> callBack = null)
        {
            new L2QuoteRequest<QueryPCThousandQuoteReq, QueryThousandQuoteRes>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_PC_THOUSAND_QUOTE).SendAsync(req, callBack);
        }

        public void GetLevel2LargestBidOffer(Level2LargestBidOfferReq req, Action<Response<Level2LargestBidOfferRsp>> callBack = null)
        {
            new L2QuoteRequest<Level2LargestBidOfferReq, Level2LargestBidOfferRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_LEVEL2LARGESTBIDOFFER).SendAsync(req, callBack);
        }

        public void Get_Level2Order(OrderReq req, Action<Response<OrderRsp>> callBack = null)
        {
            new L2QuoteRequest<OrderReq, OrderRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.Get_Order).SendAsync(req, callBack);
        }

        public void GetStockTick(StockTickReq req, Action<Response<StockTickRsp>> callBack = null)
        {
            new L2QuoteRequest<StockTickReq, StockTickRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.Get_StockTick).SendAsync(req, callBack);
        }

        public void GetStockTrans(StockTransReq req, Action<Response<StockTransRsp>> callBack = null)
        {
            new L2QuoteRequest<StockTransReq, StockTransRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.Get_StockTrans).SendAsync(req, callBack);
        }

        public Response<StockTransRsp> GetStockTrans(StockTransReq req)
        {
            return new L2QuoteRequest<StockTransReq, StockTransRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.Get_StockTrans).Send(req);
        }

        public Response<QueryThousandQuoteRes> GetThousandQuote(QueryThousandQuoteReq req)
        {
            return new L2QuoteRequest<QueryThousandQuoteReq, QueryThousandQuoteRes>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_THOUSAND_QUOTE).Send(req);
        }

        public void GetThousandQuote(QueryThousandQuoteReq req, Action<Response<QueryThousandQuoteRes>> callBack = null)
        {
            new L2QuoteRequest<QueryThousandQuoteReq, QueryThousandQuoteRes>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_THOUSAND_QUOTE).SendAsync(req, callBack);
        }

        public Response<LargerOrderRsp> GetLargerOrderDetail(LargerOrderReq req)
        {
            return new L2QuoteRequest<LargerOrderReq, LargerOrderRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_LARGER_ORDER_DETAIL).Send(req);
        }

        /// <summary>
        /// CapitalDDZReq also drives GetCapitalDDZ and GetQuoteAdaptCapitalDDZ. The function
        /// constant, not the request type, decides which reply shape comes back; here it is
        /// NFCapitalAllDDZRsp.
        /// </summary>
        public Response<NFCapitalAllDDZRsp> GetNFCapitalAllDDZ(CapitalDDZReq req)
        {
            return new QuoteRequest<CapitalDDZReq, NFCapitalAllDDZRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_NF_CAPITAL_ALL_DDZ).Send(req);
        }

        public void GetNFCapitalAllDDZ(CapitalDDZReq req, Action<Response<NFCapitalAllDDZRsp>> callBack = null)
        {
            new QuoteRequest<CapitalDDZReq, NFCapitalAllDDZRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_NF_CAPITAL_ALL_DDZ).SendAsync(req, callBack);
        }

        /// <summary>
        /// Uses the same servant, function and types as the async GetNFCapitalAllDDZ, so both calls
        /// send an identical request.
        /// </summary>
        public void GetNFCapitalAllDDZ4Yz(CapitalDDZReq req, Action<Response<NFCapitalAllDDZRsp>> callBack = null)
        {
            new QuoteRequest<CapitalDDZReq, NFCapitalAllDDZRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_NF_CAPITAL_ALL_DDZ).SendAsync(req, callBack);
        }

        /// <summary>
        /// Takes a ready CapitalDDZReq for the same GET_CAPITALDDZ function as the GetCapitalDDZ
        /// that builds its own request. Here the caller sets every field, including any left at
        /// their defaults.
        /// </summary>
        public Response<CapitalDDZRsp> GetCapitalDDZ(CapitalDDZReq req)
        {
            return new QuoteRequest<CapitalDDZReq, CapitalDDZRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_CAPITALDDZ).Send(req);
        }

        public void GetCapitalDDZAsync(CapitalDDZReq req, Action<Response<CapitalDDZRsp>> callBack = null)
        {
            new QuoteRequest<CapitalDDZReq, CapitalDDZRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_CAPITALDDZ).SendAsync(req, callBack);
        }

        public void GetNF5DayCapitalAllDDZ(NF5DayCapitalDDZReq req, Action<Response<NF5DayCapitalAllDDZRsp>> callBack = null)
        {
            new QuoteRequest<NF5DayCapitalDDZReq, NF5DayCapitalAllDDZRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_NF_5DAY_CAPITAL_ALL_DDZ).SendAsync(req, callBack);
        }

        public void GetCapitalDDZ5Days(CapitalDDZMultiReq req, Action<Response<CapitalDDZMultiRsp>> callBack = null)
        {
            new QuoteRequest<CapitalDDZMultiReq, CapitalDDZMultiRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_CAPITAL_DDZ_5DAYS).SendAsync(req, callBack);
        }

        /// <summary>
        /// Reuses TrendReq and TrendRsp from GetTrend but sends GET_LEVEL2_TREND over the L2
        /// connection, and the caller fills the request.
        /// </summary>
        public void GetLevel2Trend(TrendReq req, Action<Response<TrendRsp>> callBack = null)
        {
            new L2QuoteRequest<TrendReq, TrendRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_LEVEL2_TREND).SendAsync(req, callBack);
        }

        public void GetLevel2Trend5(L25DTrendReq req, Action<Response<L25DTrendRsp>> callBack = null)
        {
            new L2QuoteRequest<L25DTrendReq, L25DTrendRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_LEVEL2_TREND5).SendAsync(req, callBack);
        }

        public void GetMainPositionKLine(MainPositionKLineReq req, Action<Response<MainPositionRsp>> callBack = null)
        {
            new QuoteRequest<MainPositionKLineReq, MainPositionRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_MAIN_POSITION_KLINE).SendAsync(req, callBack);
        }

        /// <summary>
        /// Sends the same QuoteReq shape as GetQuote but to GET_SIMPLEQUOTE, which replies with
        /// QuoteSimpleRsp. It always goes over the ordinary quote connection, whatever the stocks.
        /// </summary>
        public Response<QuoteSimpleRsp> GetSimpleQuote(List<string> stockList)
        {
            var req = new QuoteReq();
            req.vDtSecCode = stockList;
            return new QuoteRequest<QuoteReq, QuoteSimpleRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_SIMPLEQUOTE).Send(req);
        }

        public void GetSimpleQuoteAsync(List<string> stockList, Action<Response<QuoteSimpleRsp>> callBack = null)
        {
            var req = new QuoteReq();
            req.vDtSecCode = stockList;
            new QuoteRequest<QuoteReq, QuoteSimpleRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_SIMPLEQUOTE).SendAsync(req, callBack);
        }

        public Response<HisQuoteRsp> GetHisQuote(HisQuoteReq req)
        {
            return new QuoteRequest<HisQuoteReq, HisQuoteRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_HISQUOTE).Send(req);
        }

        public void GetHisQuoteAsync(HisQuoteReq req, Action<Response<HisQuoteRsp>> callBack = null)
        {
            new QuoteRequest<HisQuoteReq, HisQuoteRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_HISQUOTE).SendAsync(req, callBack);
        }

        /// <summary>
        /// The HSHK sort, AH extend and HSHK capital K-line calls use the HSHKSORT servant but
        /// still go out through QuoteRequest.
        /// </summary>
        public void GetHSHKSort(HSHKSortReq req, Action<Response<HSHKSortRsp>> callBack = null)
        {
            new QuoteRequest<HSHKSortReq, HSHKSortRsp>(ProtocolServantNameConst.HSHKSORT, ProtocolFuncNameConst.GET_HSHKSORT).SendAsync(req, callBack);
        }

        public void GetAHExtend(AHExtendReq req, Action<Response<AHExtendRsp>> callBack = null)
        {
            new QuoteRequest<AHExtendReq, AHExtendRsp>(ProtocolServantNameConst.HSHKSORT, ProtocolFuncNameConst.GET_AHEXTEND).SendAsync(req, callBack);
        }

        public void GetHSHKSecCapitalKline(HSHKSecCapitalKlineReq req, Action<Response<HSHKSecCapitalKlineRsp>> callBack = null)
        {
            new QuoteRequest<HSHKSecCapitalKlineReq, HSHKSecCapitalKlineRsp>(ProtocolServantNameConst.HSHKSORT, ProtocolFuncNameConst.GET_HSHKSEC_CAPITAL_KLINE).SendAsync(req, callBack);
        }

        /// <summary>
        /// Only lDate is set on the request. Like the holiday calls, it goes to BASE through
        /// ServiceRequest.
        /// </summary>
        public void GetStockListAsync(long lDate, Action<Response<StockListRsp>> callBack = null)
        {
            var req = new StockListReq();
            req.lDate = lDate;
            new ServiceRequest<StockListReq, StockListRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_STOCK_LIST).SendAsync(req, callBack);
        }

        public Response<StockListRsp> GetStockList(long lDate)
        {
            var req = new StockListReq();
            req.lDate = lDate;
            return new ServiceRequest<StockListReq, StockListRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_STOCK_LIST).Send(req);
        }

        /// <summary>
        /// Targets the WIDTHINDICATORCALCSERVER servant but travels through QuoteRequest like the
        /// quote calls.
        /// </summary>
        public void GetWidthIndicator(WidthIndicatorCalcReq req, Action<Response<WidthIndicatorCalcRsp>> callBack = null)
        {
            new QuoteRequest<WidthIndicatorCalcReq, WidthIndicatorCalcRsp>(ProtocolServantNameConst.WIDTHINDICATORCALCSERVER, ProtocolFuncNameConst.GETWIDTHINDICATOR).SendAsync(req, callBack);
        }

        /// <summary>
        /// Reuses CapitalDDZReq with a different reply type, QuoteAdaptCapitalDDZRsp, chosen by
        /// GET_QUOTE_ADAPT_CAPITAL_DDZ.
        /// </summary>
        public void GetQuoteAdaptCapitalDDZ(CapitalDDZReq req, Action<Response<QuoteAdaptCapitalDDZRsp>> callBack = null)
        {
            new QuoteRequest<CapitalDDZReq, QuoteAdaptCapitalDDZRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_QUOTE_ADAPT_CAPITAL_DDZ).SendAsync(req, callBack);
        }

        public Response<QuoteAdaptCapitalDDZRsp> GetQuoteAdaptCapitalDDZ(CapitalDDZReq req)
        {
            return new QuoteRequest<CapitalDDZReq, QuoteAdaptCapitalDDZRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_QUOTE_ADAPT_CAPITAL_DDZ).Send(req);
        }

        public void GetQuoteAdapt5DayCapitalDDZ(QuoteAdapt5DayCapitalReq req, Action<Response<QuoteAdapt5DayCapitalRsp>> callBack = null)
        {
            new QuoteRequest<QuoteAdapt5DayCapitalReq, QuoteAdapt5DayCapitalRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_QUOTE_ADAPT_5DAY_CAPITAL_DDZ).SendAsync(req, callBack);
        }

        /// <summary>
        /// Shares QuoteAdapt5DayCapitalReq and its reply type with the five-day call above. Only
        /// the function constant, GET_QUOTE_ADAPT_NDAYS_CAPITAL_DDZ, differs.
        /// </summary>
        public void getQuoteAdaptNDaysCapitalDDZ(QuoteAdapt5DayCapitalReq req, Action<Response<QuoteAdapt5DayCapitalRsp>> callBack = null)
        {
            new QuoteRequest<QuoteAdapt5DayCapitalReq, QuoteAdapt5DayCapitalRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_QUOTE_ADAPT_NDAYS_CAPITAL_DDZ).SendAsync(req, callBack);
        }

        /// <summary>
        /// Level-2 requests go over the L2 quote connection, the rest over the quote connection.
        /// </summary>
        private static BaseServiceRequest<TReq, TRsp> Request<TReq, TRsp>(string servant, string func, QuoteLevel level)
            where TReq : ProtocolStruct, new()
            where TRsp : ProtocolStruct, new()
        {
            // Both branches are returned as BaseServiceRequest, so callers can chain Send or
            // SendAsync without knowing which class they got. Only QuoteLevel.Level2 yields
            // L2QuoteRequest. For example, GetPCQuoteSort(req, QuoteLevel.NORMAL) gets a
            // QuoteRequest for QUOTEPCSORT and GET_PCQUOTESORT, and the same call with Level2 gets
            // an L2QuoteRequest with the same names.
            return level == QuoteLevel.Level2
                ? new L2QuoteRequest<TReq, TRsp>(servant, func)
                : new QuoteRequest<TReq, TRsp>(servant, func);
        }
    }
}
