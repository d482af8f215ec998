using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// 牛股轮动雷达
    /// </summary>
    public interface IStockCloudStrategy
    {
        /// <summary>
        /// 策略信息查询
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<StockStratQueryRsp> StockStrategyQuery(StockStratQueryReq req);

        /// <summary>
        /// Overload of the blocking query that takes a callback instead of returning the response.
        /// Because the callback defaults to null, a caller can fire the request and ignore the
        /// result. Overload resolution tells the two apart only by the second argument.
        /// </summary>
        void StockStrategyQuery(StockStratQueryReq req, Action<Response<StockStratQueryRsp>> callBack = null);

        /// <summary>
        /// 获取占用资金
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        /// </summary>
        void AccountIDBookedQuery(AccountBookedQueryReq req, Action<Response<AccountBookedQueryRsp>> callBack = null);

        /// <summary>
        /// 策略历史资金占用
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void StrategyHistDataQuery(StrategyCapitalHoldReq req, Action<Response<StrategyCapitalHoldRsp>> callBack = null);

        /// <summary>
        /// 策略详情查询
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void getStrategyDescDetail(StrategyDescDetailReq req, Action<Response<StrategyDescDetailRsp>> callBack = null);

        /// <summary>
        /// 策略选股详情
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void getStrategySelectedStock(StrategySelectedStockReq req, Action<Response<StrategySelectedStockRsp>> callBack = null);

        /// <summary>
        /// 日选股策略查询接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void getDailySelectedStock(DailySelectedStockReq req, Action<Response<DailySelectedStockRsp>> callBack = null);

        /// <summary>
        /// MACD动量选股
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void stockCloudParamMACDQuery(StockQueryReq req, Action<Response<StockCloudParamMACDRsp>> callBack = null);

        /// <summary>
        /// KDJ动量选股
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void stockCloudParamKDJQuery(StockQueryReq req, Action<Response<StockCloudParamKDJRsp>> callBack = null);
    }
}
