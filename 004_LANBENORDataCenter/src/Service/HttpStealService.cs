using LANBENOR.Core;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Market max/min statistics, from the home-page HTTP server, as raw text.
    /// </summary>
    internal sealed class HttpStealService : HttpPostServiceBase, IHttpStealService
    {
        public void GetMaxMinStat(Action<HttpResponse<string>> callBack)
        {
            BeginGetHttp<string>(HttpServantNameConst.GETMAXMINSTAT, string.Empty, callBack,
                baseUrl: Host(ServerConfigHandler.Instance.DefaultHttpIndexServer));
        }
    }
}
