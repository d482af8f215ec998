/*
 * Declares call-auction queries. Each method takes a request model and reports its result through
 * an optional callback that wraps a Response, except one GetEffectedDateList overload, which
 * returns the Response directly.
 */
using System;
using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    public interface ICallAuctionService
    {
        void StockCallAuctionQuery(StockCallAuctionReq req, Action<Response<StockCallAuctionRsp>> callBack = null);

        /// <summary>
        /// Uses the same request and response types as StockCallAuctionQuery.
        /// </summary>
        void LimitUpExpectationQuery(StockCallAuctionReq req, Action<Response<StockCallAuctionRsp>> callBack = null);

        void StockExponentQuery(StockExponentReq req, Action<Response<StockExponentRsp>> callBack = null);

        void GetEffectedDateList(StockEffectedDateReq req, Action<Response<StockEffectedDateRsp>> callBack = null);

        Response<StockEffectedDateRsp> GetEffectedDateList(StockEffectedDateReq req);

        void GetAutionInfoAsync(AuctionInfoReq req, Action<Response<AuctionInfoRsp>> callBack = null);
    }
}
