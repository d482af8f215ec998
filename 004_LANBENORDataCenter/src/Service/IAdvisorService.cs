/*
 * Callback-based advisor queries: the advisor list and exploits, pool one and pool two history,
 * current tracking and operations per circle and pool, circle messages, transfer logs and the
 * circle list. Every callback is optional and defaults to null, and single results arrive wrapped
 * in HttpResponseSingleData.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter.Service
{
    public interface IAdvisorService
    {
        void GetAdvisorList(Action<HttpResponseSingleData<List<AdvisorListModel>>> callBack = null);

        void GetAdvisorExploits(AdvisorExploitsReq req, Action<HttpResponseSingleData<List<AdvisorExploitsModel>>> callBack = null);

        /// <summary>
        /// 股池一每日历史
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPoolOneHistory(AdvisorHistoryReq req, Action<HttpResponseSingleData<PoolOneHistoryModel>> callBack = null);

        /// <summary>
        /// Pool two counterpart of GetPoolOneHistory. It takes the same AdvisorHistoryReq but
        /// returns a PoolTwoHistoryModel.
        /// </summary>
        void GetPoolTwoHistory(AdvisorHistoryReq req, Action<HttpResponseSingleData<PoolTwoHistoryModel>> callBack = null);

        /// <summary>
        /// 股池一当日跟踪
        /// </summary>
        /// <param name="circleId"></param>
        /// <param name="poolId"></param>
        /// <param name="callBack"></param>
        void GetPoolOneCurrent(string circleId, string poolId, Action<HttpResponseSingleData<List<PoolOneTodayModel>>> callBack = null);

        /// <summary>
        /// Takes the same inputs as GetPoolTwoCurrent and returns the same result type, a list of
        /// PoolTwoModel.
        /// </summary>
        void GetPoolTwoOperational(string circleId, string poolId, Action<HttpResponseSingleData<List<PoolTwoModel>>> callBack = null);

        void GetPoolTwoCurrent(string circleId, string poolId, Action<HttpResponseSingleData<List<PoolTwoModel>>> callBack = null);

        void GetCircleMsg(string circleId, Action<HttpResponseSingleData<CircleMsgModel>> callBack = null);

        void GetPoolTwogTransferLog(string code, string id, Action<HttpResponseSingleData<PoolTwoTransferLog>> callBack = null);

        /// <summary>
        /// The only call here whose result comes as an HttpResponse of CircleMsgModel rather than
        /// as HttpResponseSingleData.
        /// </summary>
        void GetCircleList(Action<HttpResponse<CircleMsgModel>> callBack = null);
    }
}
