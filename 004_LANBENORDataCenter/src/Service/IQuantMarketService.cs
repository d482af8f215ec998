using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Quant strategy, holding, earnings, rebalance and daily-earnings queries.
    /// GetUnusualDetailAsync here has the same signature as the one in IQuantDataService, so both
    /// return UnusualDetailRsp for the same request.
    /// </summary>
    public interface IQuantMarketService
    {
        /// <summary>
        /// 获取量化行情策略信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack">回调函数</param>
        void GetStrategyInfoAsync(StrategyInfoReq req, Action<Response<StrategyInfoRsp>> callBack = null);

        /// <summary>
        /// 获取持仓信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack">回调函数</param>
        void GetPositionInfoAsync(PositionInfoReq req, Action<Response<PositionInfoRsp>> callBack = null);

        /// <summary>
        /// 获取收益信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack">回调函数</param>
        void GetEarningsInfoAsync(EarningsInfoReq req, Action<Response<EarningsInfoRsp>> callBack = null);

        /// <summary>
        /// 获取调仓信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack">回调函数</param>
        void GetTardingInfoAsync(TradingInfoReq req, Action<Response<TradingInfoRsp>> callBack = null);

        /// <summary>
        /// 获取每日收益信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack">回调函数</param>
        void GetDailyEarningsInfoAsync(DailyEarningsInfoReq req, Action<Response<DailyEarningsInfoRsp>> callBack = null);

        /// <summary>
        /// 获取异动数据
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack">回调函数</param>
        void GetUnusualDetailAsync(UnusualDetailReq req, Action<Response<UnusualDetailRsp>> callBack = null);

    }
}
