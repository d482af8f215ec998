/*
 * Every method picks one of two hosts from ServerConfigHandler: the general HTTP server for the
 * follow, live-room and old list calls, and the product-store server for the new service lists.
 * Follow and live-room models are posted; PostAttentionData and PostFollowAdvisor block, and the
 * others use callbacks. The old lists come back as plain text through LoadText, while
 * BeginGetSingle parses the new lists into HttpResponseSingleData of MyServiceDataItem.
 */
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Follow and live-room calls (posted as JSON to the HTTP server) and the service and product
    /// lists of "my services" (the old lists as raw text, the new ones from the product store).
    /// </summary>
    internal sealed class HttpHomeCareService : HttpPostServiceBase, IHttpHomeCareService
    {
        public HttpResponseSingleData<AttentionData> PostAttentionData(AttentionModelReq info)
        {
            return Post<HttpResponseSingleData<AttentionData>>(ServerConfigHandler.Instance.DefaultHttpServer, HttpServantNameConst.GET_ATTENTION_CARE, info);
        }

        /// <summary>
        /// Unlike PostAttentionData above, the unfollow and VIP live-room posts return at once and
        /// deliver the answer through the callback.
        /// </summary>
        public void PostNotAttentionData(NotAttentionModelReq info, Action<HttpResponseSingleData<NotAttentionData>> callBack = null)
        {
            BeginPost(ServerConfigHandler.Instance.DefaultHttpServer, HttpServantNameConst.GET_NOT_ATTENTION_CARE, info, callBack);
        }

        public void PostVipLiveRoom(VipAttentionModelReq info, Action<HttpResponseSingleData<AttentionData>> callBack = null)
        {
            BeginPost(ServerConfigHandler.Instance.DefaultHttpServer, HttpServantNameConst.GET_VIP_LIVEROOM, info, callBack);
        }

        public HttpResponseSingleData<object> PostFollowAdvisor(FollowAdvisorModelReq req)
        {
            return Post<HttpResponseSingleData<object>>(ServerConfigHandler.Instance.DefaultHttpServer, HttpServantNameConst.FOLLOW_ADVISOR, req);
        }

        public void GetOrderList(Action<string> callBack = null)
        {
            // Loads the GET_CAROUSEL path as text.
            LoadText("OrderList", HttpServantNameConst.GET_CAROUSEL, ServerConfigHandler.Instance.DefaultHttpServer, callBack);
        }

        public void ListProductRecord(string userId, int length, Action<string> callBack = null)
        {
            // For example, user u and length 10 give MY_SERVICE?userId=u&length=10 on the general
            // host.
            var reqUrl = string.Format("{0}?userId={1}&length={2}", HttpServantNameConst.MY_SERVICE, userId, length);
            LoadText("ListProductRecord", reqUrl, ServerConfigHandler.Instance.DefaultHttpServer, callBack);
        }

        public void ListProductRecordNew(string accountId, Action<HttpResponseSingleData<MyServiceDataItem>> callBack = null)
        {
            // The new list is keyed by accountId instead of userId, has no length parameter, and
            // goes to the product-store host.
            var reqUrl = HttpServantNameConst.MY_SERVICE_NEW + "?accountId=" + accountId;
            BeginGetSingle("ListProductRecordNew", ServerConfigHandler.Instance.DefaultProductStoreInfoServer, reqUrl, callBack);
        }

        public void ListProduct(Action<string> callBack = null)
        {
            LoadText("ListProduct", HttpServantNameConst.ALL_SERVICE, ServerConfigHandler.Instance.DefaultHttpServer, callBack);
        }

        public void ListProductNew(string accountId, Action<HttpResponseSingleData<MyServiceDataItem>> callBack = null)
        {
            var reqUrl = HttpServantNameConst.ALL_SERVICE_NEW + "?accountId=" + accountId;
            BeginGetSingle("ListProductNew", ServerConfigHandler.Instance.DefaultProductStoreInfoServer, reqUrl, callBack);
        }

        /// <summary>
        /// The body of a GET as text, null when the call failed.
        /// </summary>
        private void LoadText(string name, string reqUrl, string baseUrl, Action<string> callBack)
        {
            // The lambda maps the raw result to the body when the status is OK, and to null
            // otherwise, including a null result. With a null callBack the answer is dropped.
            LoadNoSmszApi(name, reqUrl, result => callBack?.Invoke(result != null && result.StatusCode == System.Net.HttpStatusCode.OK ? result.Html : null),
                WaitHandleTimeout, Host(baseUrl));
        }
    }
}
