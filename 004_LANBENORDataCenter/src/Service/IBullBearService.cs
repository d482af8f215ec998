using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// 牛熊服务
    /// </summary>
    public interface IBullBearService
    {
        #region 轮动

        /// <summary>
        /// 查询板块牛熊指标值
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<BullBearPolicyListRsp> GetBullBearPolicyList(BullBearPolicyListReq req);

        /// <summary>
        /// 查询板块牛熊指标值【异步】
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <param name="callback">回调方法</param>
        void GetBullBearPolicyListAsync(BullBearPolicyListReq req, Action<Response<BullBearPolicyListRsp>> callback = null);

        /// <summary>
        /// 查询选股和板块牛熊漏斗信号
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<BullBearSimpleSignalRsp> GetBullBearSimpleSignal(BullBearSimpleSignalReq req);

        /// <summary>
        /// 查询选股和板块牛熊漏斗信号【异步】
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <param name="callback">回调方法</param>
        void GetBullBearSimpleSignalAsync(BullBearSimpleSignalReq req, Action<Response<BullBearSimpleSignalRsp>> callback = null);

        /// <summary>
        /// 查询板块牛熊区间信号
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<BullBearPeriodBSRsp> GetBullBearPeriodBS(BullBearPeriodBSReq req);

        /// <summary>
        /// 查询板块牛熊区间信号【异步】
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <param name="callback">回调方法</param>
        void GetBullBearPeriodBSAsync(BullBearPeriodBSReq req, Action<Response<BullBearPeriodBSRsp>> callback = null);

        /// <summary>
        /// 查询板块牛熊日历
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<BullBearPolicyCalendarRsp> GetBullBearPolicyCalendar(BullBearPolicyCalendarReq req);

        /// <summary>
        /// 查询板块牛熊日历【异步】
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <param name="callback">回调方法</param>
        void GetBullBearPolicyCalendarAsync(BullBearPolicyCalendarReq req, Action<Response<BullBearPolicyCalendarRsp>> callback = null);

        /// <summary>
        /// 查询轮动选个股牛熊信号
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<BullBearTrendSigRsp> GetBullBearTrendSecSignal(BullBearTrendSigReq req);

        /// <summary>
        /// 查询轮动选个股牛熊信号【异步】
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <param name="callback">回调方法</param>
        void GetBullBearTrendSecSignalAsync(BullBearTrendSigReq req, Action<Response<BullBearTrendSigRsp>> callback = null);

        /// <summary>
        /// 查询板块轮动趋势表，根据5日牛熊线排序
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<BullBearTrendListRsp> GetBullBearTrendList(BullBearTrendListReq req);

        /// <summary>
        /// 查询板块轮动趋势表，根据5日牛熊线排序【异步】
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <param name="callback">回调方法</param>
        void GetBullBearTrendListAsync(BullBearTrendListReq req, Action<Response<BullBearTrendListRsp>> callback = null);

        /// <summary>
        /// 查询选个股牛熊日历信号
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<BullBearCalendarRsp> GetBullBearCalendar(BullBearCalendarReq req);

        /// <summary>
        /// 查询选个股牛熊日历信号【异步】
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <param name="callback">回调方法</param>
        void GetBullBearCalendar(BullBearCalendarReq req, Action<Response<BullBearCalendarRsp>> callback = null);

        /// <summary>
        /// 获取轮动当日选对标的个数
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<BullBearMonitorListRsp> GetBullBearMonitorList(BullBearMonitorListReq req);

        /// <summary>
        /// 获取轮动当日选对标的个数【异步】
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <param name="callback">回调方法</param>
        void GetBullBearMonitorListAsync(BullBearMonitorListReq req, Action<Response<BullBearMonitorListRsp>> callback = null);

        #endregion

        #region 个股详情

        /// <summary>
        /// Asynchronous only; the result arrives through the callback.
        /// </summary>
        void GetBullBearBSPointAsync(BullBearBSPointReq req, Action<Response<BullBearBSPointRsp>> callback = null);

        /// <summary>
        /// 查询轮动策略指标公式信息
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<BullBearFormulaContentRsp> GetBullBearFormulaContent(BullBearFormulaContentReq req);

        /// <summary>
        /// Asynchronous despite the missing Async suffix. The result arrives through the callback.
        /// </summary>
        void GetBullBearTrendSecSignalExt(BullBearTrendSigExtReq req, Action<Response<BullBearTrendSigExtRsp>> callback = null);

        /// <summary>
        /// Asynchronous despite the name. GetBullBearSecTagSync below is the blocking form of the
        /// same query.
        /// </summary>
        void GetBullBearSecTag(BullBearSecTagReq req, Action<Response<BullBearSecTagRsp>> callback = null);

        /// <summary>
        /// Blocking form of GetBullBearSecTag that returns the response directly.
        /// </summary>
        Response<BullBearSecTagRsp> GetBullBearSecTagSync(BullBearSecTagReq req);

        #endregion
    }
}
