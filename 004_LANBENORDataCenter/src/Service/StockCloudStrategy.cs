/*
 * Sends stock cloud strategy requests to the STOCKCLOUDSTRATEGY servant, with one function
 * constant per method and a new ServiceRequest built on every call. Only StockStrategyQuery has a
 * synchronous form; every other method delivers its response through the callback.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Stock cloud strategy queries over the service connection.
    /// </summary>
    internal sealed class StockCloudStrategy : IStockCloudStrategy
    {
        /// <summary>
        /// The two StockStrategyQuery overloads differ only in the callback parameter. A call with
        /// just req binds to this overload and returns the Response. Passing any callback argument,
        /// even null, selects the void overload.
        /// </summary>
        public Response<StockStratQueryRsp> StockStrategyQuery(StockStratQueryReq req)
        {
            return new ServiceRequest<StockStratQueryReq, StockStratQueryRsp>(ProtocolServantNameConst.STOCKCLOUDSTRATEGY, ProtocolFuncNameConst.GET_STOCK_STRATEGY_QUERY).Send(req);
        }

        /// <summary>
        /// Returns nothing; the StockStratQueryRsp goes to callBack instead.
        /// </summary>
        public void StockStrategyQuery(StockStratQueryReq req, Action<Response<StockStratQueryRsp>> callBack = null)
        {
            new ServiceRequest<StockStratQueryReq, StockStratQueryRsp>(ProtocolServantNameConst.STOCKCLOUDSTRATEGY, ProtocolFuncNameConst.GET_STOCK_STRATEGY_QUERY).SendAsync(req, callBack);
        }

        public void AccountIDBookedQuery(AccountBookedQueryReq req, Action<Response<AccountBookedQueryRsp>> callBack = null)
        {
            new ServiceRequest<AccountBookedQueryReq, AccountBookedQueryRsp>(ProtocolServantNameConst.STOCKCLOUDSTRATEGY, ProtocolFuncNameConst.GET_ACCOUNT_ID_BOOKED_QUERY).SendAsync(req, callBack);
        }

        /// <summary>
        /// The method name speaks of history data, but the types are StrategyCapitalHoldReq and
        /// StrategyCapitalHoldRsp. The constant GET_STRATEGY_HIST_DATA_QUERY is what selects the
        /// server function.
        /// </summary>
        public void StrategyHistDataQuery(StrategyCapitalHoldReq req, Action<Response<StrategyCapitalHoldRsp>> callBack = null)
        {
            new ServiceRequest<StrategyCapitalHoldReq, StrategyCapitalHoldRsp>(ProtocolServantNameConst.STOCKCLOUDSTRATEGY, ProtocolFuncNameConst.GET_STRATEGY_HIST_DATA_QUERY).SendAsync(req, callBack);
        }

        /// <summary>
        /// getStrategyDescDetail, getStrategySelectedStock and getDailySelectedStock begin with a
        /// lower-case letter and must be called with that casing. Each maps to its own function
        /// constant.
        /// </summary>
        public void getStrategyDescDetail(StrategyDescDetailReq req, Action<Response<StrategyDescDetailRsp>> callBack = null)
        {
            new ServiceRequest<StrategyDescDetailReq, StrategyDescDetailRsp>(ProtocolServantNameConst.STOCKCLOUDSTRATEGY, ProtocolFuncNameConst.GET_STRATEGY_DESC_DETAIL).SendAsync(req, callBack);
        }

        public void getStrategySelectedStock(StrategySelectedStockReq req, Action<Response<StrategySelectedStockRsp>> callBack = null)
        {
            new ServiceRequest<StrategySelectedStockReq, StrategySelectedStockRsp>(ProtocolServantNameConst.STOCKCLOUDSTRATEGY, ProtocolFuncNameConst.GET_STRATEGY_SELECTED_STOCK).SendAsync(req, callBack);
        }

        public void getDailySelectedStock(DailySelectedStockReq req, Action<Response<DailySelectedStockRsp>> callBack = null)
        {
            new ServiceRequest<DailySelectedStockReq, DailySelectedStockRsp>(ProtocolServantNameConst.STOCKCLOUDSTRATEGY, ProtocolFuncNameConst.GET_DAILY_SELECTED_STOCK).SendAsync(req, callBack);
        }

        /// <summary>
        /// The MACD and KDJ queries take the same StockQueryReq and differ only in function
        /// constant and response type. The same kind of request yields StockCloudParamMACDRsp here
        /// and StockCloudParamKDJRsp below.
        /// </summary>
        public void stockCloudParamMACDQuery(StockQueryReq req, Action<Response<StockCloudParamMACDRsp>> callBack = null)
        {
            new ServiceRequest<StockQueryReq, StockCloudParamMACDRsp>(ProtocolServantNameConst.STOCKCLOUDSTRATEGY, ProtocolFuncNameConst.STOCK_CLOUD_PARAM_MACD_QUERY).SendAsync(req, callBack);
        }

        /// <summary>
        /// Uses the same servant and request type as stockCloudParamMACDQuery;
        /// STOCK_CLOUD_PARAM_KDJ_QUERY selects the KDJ response.
        /// </summary>
        public void stockCloudParamKDJQuery(StockQueryReq req, Action<Response<StockCloudParamKDJRsp>> callBack = null)
        {
            new ServiceRequest<StockQueryReq, StockCloudParamKDJRsp>(ProtocolServantNameConst.STOCKCLOUDSTRATEGY, ProtocolFuncNameConst.STOCK_CLOUD_PARAM_KDJ_QUERY).SendAsync(req, callBack);
        }
    }
}
