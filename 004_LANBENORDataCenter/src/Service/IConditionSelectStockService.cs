using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Stock screening by factors, regions and strategies. Every member is asynchronous with an
    /// optional callback.
    /// </summary>
    public interface IConditionSelectStockService
    {
        /// <summary>
        /// 获取选股 因子初始化信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetFactorInitDataAsync(FactorInitReq req, Action<Response<FactorInitResp>> callBack = null);

        /// <summary>
        /// 获取配置信息请求
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetQuotaInitDataAsync(QuotaInitReq req, Action<Response<QuotaInitResp>> callBack = null);

        /// <summary>
        /// 获取选股结果
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetSelectionStockAsync(SelectionStockReq req, Action<Response<SelectionStockResp>> callBack = null);

        /// <summary>
        /// 区域选股请求
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetRegionSelectionStock(RegionSelectionStockReq req, Action<Response<RegionSelectionStockResp>> callBack = null);

        /// <summary>
        /// 根据策略代码查询策略清单列表
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <param name="callBack">回调方法</param>
        void GetStrategySelectListAsync(StrategySelectReq req, Action<Response<StrategySelectRsp>> callBack = null);

        /// <summary>
        /// 根据策略代码，查询最高绩效回测详情
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetStrategyPCDetailAsync(StraPCDetailReq req, Action<Response<StraPCDetailRsp>> callBack = null);

    }
}
