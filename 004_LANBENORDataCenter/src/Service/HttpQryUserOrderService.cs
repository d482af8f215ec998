/*
 * Fetches an account's order list through BeginGetSingle against DefautHttpQryUserOrder, tagging
 * the call QryUserOrder.
 */
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Orders of an account, from the order server.
    /// </summary>
    internal sealed class HttpQryUserOrderService : HttpPostServiceBase, IHttpQryUserOrder
    {
        public void QryUserOrder(string accountId, Action<HttpResponseSingleData<QryUserOrder>> callBack = null)
        {
            // Account 7 gives the GET_ORDER_LIST path followed by ?accountId=7.
            var reqUrl = HttpServantNameConst.GET_ORDER_LIST + "?accountId=" + accountId;
            BeginGetSingle("QryUserOrder", ServerConfigHandler.Instance.DefautHttpQryUserOrder, reqUrl, callBack);
        }
    }
}
