/*
 * Forwards statistics requests to the STATINFO servant, with one function name per method. Every
 * method here uses SendAsync and none returns a Response, so results arrive only through a
 * callback. Each call builds its own ServiceRequest, so the methods share no state and can be
 * called in any order.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Statistics (limit counts, connect capital flows, trade dates, unusual moves) over the
    /// service connection.
    /// </summary>
    internal sealed class StatInfoService : IStatInfoService
    {
        public void GetChangeStatDesc(ChangeStatReq req, Action<Response<ChangeStatRsp>> callBack = null)
        {
            new ServiceRequest<ChangeStatReq, ChangeStatRsp>(ProtocolServantNameConst.STATINFO, ProtocolFuncNameConst.GET_CHANGE_STAT_DESC).SendAsync(req, callBack);
        }

        public void GetAuctionLimitDetail(AuctionLimitDetailReq req, Action<Response<AuctionLimitDetailRsp>> callBack = null)
        {
            new ServiceRequest<AuctionLimitDetailReq, AuctionLimitDetailRsp>(ProtocolServantNameConst.STATINFO, ProtocolFuncNameConst.GET_AUCTION_LIMIT_DETAIL).SendAsync(req, callBack);
        }

        /// <summary>
        /// Trend and history share one response type: this method and GetSHZHCapitalFlowHis both
        /// deliver SHZHCapitalFlowTrendRsp, although their request types and function names differ.
        /// </summary>
        public void GetSHZHCapitalFlowTrend(SHZHCapitalFlowTrendReq req, Action<Response<SHZHCapitalFlowTrendRsp>> callBack = null)
        {
            new ServiceRequest<SHZHCapitalFlowTrendReq, SHZHCapitalFlowTrendRsp>(ProtocolServantNameConst.STATINFO, ProtocolFuncNameConst.GET_SHZH_CAPITAL_FLOW_TREND).SendAsync(req, callBack);
        }

        /// <summary>
        /// HSHK flow K-line data uses its own request and response pair, separate from the SHZH
        /// trend types.
        /// </summary>
        public void GetHSHKCapitalFlowKline(HSHKCapitalFlowKlineReq req, Action<Response<HSHKCapitalFlowKlineRsp>> callBack = null)
        {
            new ServiceRequest<HSHKCapitalFlowKlineReq, HSHKCapitalFlowKlineRsp>(ProtocolServantNameConst.STATINFO, ProtocolFuncNameConst.GET_HSHK_CAPITAL_FLOW_KLINE).SendAsync(req, callBack);
        }

        /// <summary>
        /// The request is SHZHCapitalFlowHisReq, but the callback receives SHZHCapitalFlowTrendRsp,
        /// so one handler type serves both history and trend.
        /// </summary>
        public void GetSHZHCapitalFlowHis(SHZHCapitalFlowHisReq req, Action<Response<SHZHCapitalFlowTrendRsp>> callBack = null)
        {
            new ServiceRequest<SHZHCapitalFlowHisReq, SHZHCapitalFlowTrendRsp>(ProtocolServantNameConst.STATINFO, ProtocolFuncNameConst.GETSHZHCAPITALFLOWHIS).SendAsync(req, callBack);
        }

        /// <summary>
        /// GetGgtTradeDate and GetGgtTopTen use function constants written without underscores,
        /// such as GETGGTTRADEDATE, unlike the GET_* names above. Each constant must be used
        /// exactly as declared.
        /// </summary>
        public void GetGgtTradeDate(GgtTradeDateReq req, Action<Response<GgtTradeDateRsp>> callBack = null)
        {
            new ServiceRequest<GgtTradeDateReq, GgtTradeDateRsp>(ProtocolServantNameConst.STATINFO, ProtocolFuncNameConst.GETGGTTRADEDATE).SendAsync(req, callBack);
        }

        public void GetGgtTopTen(GgtTopTenReq req, Action<Response<GgtTopTenRsp>> callBack = null)
        {
            new ServiceRequest<GgtTopTenReq, GgtTopTenRsp>(ProtocolServantNameConst.STATINFO, ProtocolFuncNameConst.GETGGTTOPTEN).SendAsync(req, callBack);
        }

        public void GetMarketRelateStock(MarketRelateStockReq req, Action<Response<MarketRelateStockRsp>> callBack = null)
        {
            new ServiceRequest<MarketRelateStockReq, MarketRelateStockRsp>(ProtocolServantNameConst.STATINFO, ProtocolFuncNameConst.GETMARKETRELATESTOCK).SendAsync(req, callBack);
        }

        /// <summary>
        /// Like every method here, this one has no return value; callBack is the only place
        /// UnusualRecordSecondRsp is delivered.
        /// </summary>
        public void GetUnusualRecordSecond(UnusualRecordSecondReq req, Action<Response<UnusualRecordSecondRsp>> callBack = null)
        {
            new ServiceRequest<UnusualRecordSecondReq, UnusualRecordSecondRsp>(ProtocolServantNameConst.STATINFO, ProtocolFuncNameConst.GETUNUSUALRECORDSECOND).SendAsync(req, callBack);
        }
    }
}
