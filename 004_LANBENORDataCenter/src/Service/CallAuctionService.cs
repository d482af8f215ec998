/*
 * Each method builds a new ServiceRequest for one function of the stockcallauction servant and
 * sends it; the class keeps no state. Every call is a callback form except one blocking overload
 * of GetEffectedDateList.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Call auction queries over the stockcallauction servant. The blocking forms wait through Send;
    /// the others hand the answer to the callback.
    /// </summary>
    internal sealed class CallAuctionService : ICallAuctionService
    {
        public void StockCallAuctionQuery(StockCallAuctionReq req, Action<Response<StockCallAuctionRsp>> callBack = null)
        {
            new ServiceRequest<StockCallAuctionReq, StockCallAuctionRsp>(ProtocolServantNameConst.STOCKCALLAUCTION, ProtocolFuncNameConst.STOCK_CALL_AUCTION_QUERY).SendAsync(req, callBack);
        }

        /// <summary>
        /// Uses the same request and response models as StockCallAuctionQuery and differs only in
        /// the function constant, so its answer arrives in the same response type.
        /// </summary>
        public void LimitUpExpectationQuery(StockCallAuctionReq req, Action<Response<StockCallAuctionRsp>> callBack = null)
        {
            new ServiceRequest<StockCallAuctionReq, StockCallAuctionRsp>(ProtocolServantNameConst.STOCKCALLAUCTION, ProtocolFuncNameConst.LIMIT_UP_EXPECTATION_QUERY).SendAsync(req, callBack);
        }

        public void StockExponentQuery(StockExponentReq req, Action<Response<StockExponentRsp>> callBack = null)
        {
            new ServiceRequest<StockExponentReq, StockExponentRsp>(ProtocolServantNameConst.STOCKCALLAUCTION, ProtocolFuncNameConst.STOCK_EXPONENT_QUERY).SendAsync(req, callBack);
        }

        public void GetEffectedDateList(StockEffectedDateReq req, Action<Response<StockEffectedDateRsp>> callBack = null)
        {
            new ServiceRequest<StockEffectedDateReq, StockEffectedDateRsp>(ProtocolServantNameConst.STOCKCALLAUCTION, ProtocolFuncNameConst.GET_EFFECTED_DATE_LIST).SendAsync(req, callBack);
        }

        /// <summary>
        /// Overload of the callback form above. With a single argument the compiler binds here,
        /// because C# prefers the candidate that needs no default parameter.
        /// </summary>
        public Response<StockEffectedDateRsp> GetEffectedDateList(StockEffectedDateReq req)
        {
            return new ServiceRequest<StockEffectedDateReq, StockEffectedDateRsp>(ProtocolServantNameConst.STOCKCALLAUCTION, ProtocolFuncNameConst.GET_EFFECTED_DATE_LIST).Send(req);
        }

        /// <summary>
        /// Only a callback form exists here, and unlike the other callback forms of this class it
        /// carries the Async suffix.
        /// </summary>
        public void GetAutionInfoAsync(AuctionInfoReq req, Action<Response<AuctionInfoRsp>> callBack = null)
        {
            new ServiceRequest<AuctionInfoReq, AuctionInfoRsp>(ProtocolServantNameConst.STOCKCALLAUCTION, ProtocolFuncNameConst.GET_AUTION_INFO).SendAsync(req, callBack);
        }
    }
}
