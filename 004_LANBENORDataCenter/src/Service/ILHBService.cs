using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Top-trader and active-money queries. Only the date list has a synchronous form, which blocks
    /// the caller until the response arrives; the rest report through optional callbacks.
    /// </summary>
    public interface ILHBService
    {
        #region 龙虎榜

        /// <summary>
        /// 同步获取龙虎榜日期列表
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<LHBHistoryDateRsp> GetLHBHistoryDateList(LHBHistoryDateReq req);
        /// <summary>
        /// 异步获取龙虎榜日期列表
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        void GetLHBHistoryDateListAsync(LHBHistoryDateReq req, Action<Response<LHBHistoryDateRsp>> callback = null);

        /// <summary>
        /// 异步获取龙虎榜扩展信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        void GetLHBStockListExtAsync(LHBStockListReq req, Action<Response<LHBStockListRspExt>> callback = null);

        /// <summary>
        /// 异步获取龙虎榜详细数据
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        void GetLHBStockDetailExtAsync(LHBStockDetailExtReq req, Action<Response<LHBStockDetailExtRsp>> callback = null);


        /// <summary>
        /// 游资脑图查询股票接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        void getLHBStockListIdleMoney(LHBStockListReq req, Action<Response<LHBStockListIdleMoneyRsp>> callback = null);
        #endregion

        #region 游资
        /// <summary>
        /// 获取游资汇总信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        void GetLHBAllIdleAsync(LHBIdleReq req, Action<Response<LHBIdleRsp>> callback = null);

        /// <summary>
        /// 获取游资详情
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        void GetLHBIdleDetailAsync(LHBIdleDetailReq req, Action<Response<LHBIdleDetailRsp>> callback = null);

        /// <summary>
        /// 获取游资每日交易信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        void GetLHBIdleStockListAsync(LHBIdleDailyTradeReq req, Action<Response<LHBIdleDailyTradeRsp>> callback = null);

        /// <summary>
        /// 获取游资近50天历史信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback"></param>
        void GetLHBStockHistoryAsync(LHBStockHistoryReq req, Action<Response<LHBStockHistoryRsp>> callback = null);

        #endregion
    }
}
