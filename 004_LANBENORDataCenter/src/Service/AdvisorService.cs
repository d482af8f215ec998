/*
 * Requests advisor circles and the two stock pools' current and historical entries from the
 * advisor HTTP server, always asynchronously. GETs go through BeginGetSingle with a label and a
 * path, usually with a query built here. Requests with a body go through BeginPost. The circle
 * list alone uses BeginGetHttp against Host(BaseUrl). Results reach the optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;
using System.Collections.Generic;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Advisor circles and their two stock pools, from the advisor server. Requests that carry a
    /// model are posted as JSON; the rest are GETs. Every answer goes to the callback.
    /// </summary>
    internal sealed class AdvisorService : HttpPostServiceBase, IAdvisorService
    {
        private static string BaseUrl
        {
            // Read from ServerConfigHandler on every call, so a changed advisor address is used by
            // the next request.
            get { return ServerConfigHandler.Instance.AdvisorUrl; }
        }

        public void GetAdvisorList(Action<HttpResponseSingleData<List<AdvisorListModel>>> callBack = null)
        {
            // The first argument is a label naming the call, passed to the base class with the URL
            // and path.
            BeginGetSingle("GetAdvisorList", BaseUrl, HttpServantNameConst.ADVISOR_SELECT_CIRCLES, callBack);
        }

        public void GetAdvisorExploits(AdvisorExploitsReq req, Action<HttpResponseSingleData<List<AdvisorExploitsModel>>> callBack = null)
        {
            // req is posted as the body; the endpoint path comes from HttpServantNameConst.
            BeginPost(BaseUrl, HttpServantNameConst.ADVISOR_EXPLOITS, req, callBack);
        }

        public void GetPoolOneHistory(AdvisorHistoryReq req, Action<HttpResponseSingleData<PoolOneHistoryModel>> callBack = null)
        {
            BeginPost(BaseUrl, HttpServantNameConst.ADVISOR_GET_TRANSFER_LOG_LIST, req, callBack);
        }

        public void GetPoolTwoHistory(AdvisorHistoryReq req, Action<HttpResponseSingleData<PoolTwoHistoryModel>> callBack = null)
        {
            // Pool two history uses the LISTNEW endpoint, with the same AdvisorHistoryReq as pool
            // one.
            BeginPost(BaseUrl, HttpServantNameConst.ADVISOR_GET_TRANSFER_LOG_LISTNEW, req, callBack);
        }

        public void GetPoolOneCurrent(string circleId, string poolId, Action<HttpResponseSingleData<List<PoolOneTodayModel>>> callBack = null)
        {
            BeginGetSingle("GetPoolOneCurrent", BaseUrl, PoolUrl(HttpServantNameConst.ADVISOR_GET_RECOMMENDED, circleId, poolId), callBack);
        }

        public void GetPoolTwoOperational(string circleId, string poolId, Action<HttpResponseSingleData<List<PoolTwoModel>>> callBack = null)
        {
            BeginGetSingle("GetPoolTwoOperational", BaseUrl, PoolUrl(HttpServantNameConst.ADVISOR_GET_LATESTOP, circleId, poolId), callBack);
        }

        public void GetPoolTwoCurrent(string circleId, string poolId, Action<HttpResponseSingleData<List<PoolTwoModel>>> callBack = null)
        {
            BeginGetSingle("GetPoolTwoCurrent", BaseUrl, PoolUrl(HttpServantNameConst.ADVISOR_LIST_CURRENT_SEC, circleId, poolId), callBack);
        }

        public void GetCircleMsg(string circleId, Action<HttpResponseSingleData<CircleMsgModel>> callBack = null)
        {
            // Built by concatenation: circleId 12 gives the path followed by "?circleId=12".
            BeginGetSingle("GetCircleMsg", BaseUrl, HttpServantNameConst.ADVISOR_GET_CIRCLE_BY_ID + "?circleId=" + circleId, callBack);
        }

        public void GetPoolTwogTransferLog(string code, string id, Action<HttpResponseSingleData<PoolTwoTransferLog>> callBack = null)
        {
            // Example: code "X" and id "7" give the path followed by "?code=X&id=7".
            var reqUrl = string.Format("{0}?code={1}&id={2}", HttpServantNameConst.GET_PC_TRANSFER_LOG, code, id);
            BeginGetSingle("GetPoolTwogTransferLog", BaseUrl, reqUrl, callBack);
        }

        public void GetCircleList(Action<HttpResponse<CircleMsgModel>> callBack = null)
        {
            // Unlike the other calls, this passes an empty second argument, uses Host(BaseUrl) as
            // the base and returns HttpResponse rather than HttpResponseSingleData.
            BeginGetHttp<CircleMsgModel>(HttpServantNameConst.ADVISOR_GET_CIRCLE_LIST, string.Empty, callBack, baseUrl: Host(BaseUrl));
        }

        private static string PoolUrl(string path, string circleId, string poolId)
        {
            // Example: circleId "3" and poolId "1" give the path followed by
            // "?circleId=3&poolId=1"; the three current-pool requests share this helper.
            return string.Format("{0}?circleId={1}&poolId={2}", path, circleId, poolId);
        }
    }
}
