using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Whether an account belongs to staff, from the HTTP server.
    /// </summary>
    internal sealed class HttpRDPService : HttpPostServiceBase, IHttpRDPService
    {
        public void GetUserIdentity(string accountId, Action<HttpResponseSingleData<UserIdentity>> callBack = null)
        {
            var reqUrl = HttpServantNameConst.GET_AUTHOR_IDENTITY + "?accountId=" + accountId;
            // Answered before returning: MainWindow.get_info waits for this call, then reads the role the callback set.
            callBack?.Invoke(GetApiData<UserIdentity>("UserIdentity", reqUrl, 10000, Host(ServerConfigHandler.Instance.DefaultHttpServer), null));
        }
    }
}
