/*
 * Sends a StockMarginTradeReq to GET_STOCKMARGINTRADE on the TRADEINFO servant. It either returns
 * the Response from Send or hands it to the callback through SendAsync, and each call builds a new
 * ServiceRequest.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Margin-trading data over the service connection.
    /// </summary>
    internal sealed class MarginTradeService : IMarginTradeService
    {
        public void GetStockMarginTradeAsync(StockMarginTradeReq req, Action<Response<StockMarginTradeRsp>> callBack = null)
        {
            new ServiceRequest<StockMarginTradeReq, StockMarginTradeRsp>(ProtocolServantNameConst.TRADEINFO, ProtocolFuncNameConst.GET_STOCKMARGINTRADE).SendAsync(req, callBack);
        }

        public Response<StockMarginTradeRsp> GetStockMarginTrade(StockMarginTradeReq req)
        {
            return new ServiceRequest<StockMarginTradeReq, StockMarginTradeRsp>(ProtocolServantNameConst.TRADEINFO, ProtocolFuncNameConst.GET_STOCKMARGINTRADE).Send(req);
        }
    }
}
