using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Margin-trading data in a blocking form and a callback form sharing one request type, so
    /// either can be swapped without rebuilding the request.
    /// </summary>
    public interface IMarginTradeService
    {
        /// <summary>
        /// 获取融资融券交易信息 异步
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetStockMarginTradeAsync(StockMarginTradeReq req, Action<Response<StockMarginTradeRsp>> callBack = null);
        /// <summary>
        /// 获取融资融券交易信息 同步
        /// </summary>
        /// <param name="req"></param>
        Response<StockMarginTradeRsp> GetStockMarginTrade(StockMarginTradeReq req);
    }
}
