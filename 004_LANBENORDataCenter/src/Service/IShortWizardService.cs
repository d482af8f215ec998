using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Push, query and short-wizard feeds. GetMonitorQuery and GetShortWizardItems each have a
    /// blocking overload and a callback overload. When calling GetMonitorQuery, passing a callback
    /// also requires a quoteLevel, or naming the callback argument, because quoteLevel comes before
    /// it.
    /// </summary>
    public interface IShortWizardService
    {
        /// <summary>
        /// 获取资讯推送返回结果
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callback">回调</param>
        void GetMonitorPush(MonitorPushReq req, Action<Response<MonitorPushRsp>> callBack = null);

        /// <summary>
        /// 获取资讯查询返回结果
        /// </summary>
        /// <param name="req"></param>
        /// <param name="quoteLevel">行情级别</param>
        /// <param name="callback">回调</param>
        void GetMonitorQuery(MonitorQueryReq req, QuoteLevel quoteLevel = QuoteLevel.NORMAL, Action<Response<MonitorQueryRsp>> callBack = null);

        /// <summary>
        /// 获取实时资讯返回结果（同步）<br/>
        ///   如果id为负数，则可用来请求右方投资资讯。
        /// </summary>
        /// <param name="req"></param>
        /// <param name="quoteLevel">行情级别</param>
        Response<MonitorQueryRsp> GetMonitorQuery(MonitorQueryReq req, QuoteLevel quoteLevel = QuoteLevel.NORMAL);
        /// <summary>
        /// 获取短线精灵返回结果（异步）
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetShortWizardItems(GetShortWizardItemsReq req, Action<Response<GetShortWizardItemsRsp>> callBack = null);
        /// <summary>
        /// 获取资讯返回结果（同步）
        /// </summary>
        /// <param name="req"></param>
        Response<GetShortWizardItemsRsp> GetShortWizardItems(GetShortWizardItemsReq req);
    }
}
