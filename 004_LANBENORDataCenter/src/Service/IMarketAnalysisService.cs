using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Market-judgement queries, all asynchronous. The Other and OtherEx variants take different
    /// request and response types, so results from one cannot be handed to the other.
    /// </summary>
    public interface IMarketAnalysisService
    {
        /// <summary>
        /// 行情研判获取市场分析信息（异步）
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetMarketAnalysis(MarketAnalysisReq req, Action<Response<MarketAnalysisRsp>> callBack = null);
        /// <summary>
        /// 行情研判获取市场分析信息（扩展-异步）
        /// type  1-近一月涨停板图谱， 2-行情vip
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetMarketAnalysisOther(MarketAnalysisOtherReq req, Action<Response<MarketAnalysisOtherRsp>> callBack = null);
        /// <summary>
        /// 行情研判获取市场分析信息（扩展1-异步）
        /// type  1-近一月涨停板图谱， 2-行情vip
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetMarketAnalysisOtherEx(MarketAnalysisOtherReqEx req, Action<Response<MarketAnalysisOtherRspEx>> callBack = null);
        /// <summary>
        /// 行情研判板块机会（异步）
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPlateChanceData(PlateChanceReq req, Action<Response<PlateChanceRsp>> callBack = null);
        /// <summary>
        /// 行情研判板块机会（新接口-异步）
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPlateChanceDataEx(PlateChanceReq req, Action<Response<PlateChanceRsp>> callBack = null);
        /// <summary>
        /// 测试接口
        /// </summary>
        void GetProPlateChance(ProPlateChanceReq req, Action<Response<ProPlateChanceRsp>> callBack = null);
        /// <summary>
        /// 测试接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetProMarketAnalysis(ProMarketAnaReq req, Action<Response<ProMarketAnaRsp>> callBack = null);
    }
}
