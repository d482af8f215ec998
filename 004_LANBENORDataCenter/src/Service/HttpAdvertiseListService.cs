/*
 * Builds the query from the account and advertisement type, e.g. accountId=42&type=1. It then
 * hands that query to BeginGetHttp with the advertise-list host, and the answer arrives through
 * the callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Advertisement list of an account, from the advertise server.
    /// </summary>
    internal sealed class HttpAdvertiseListService : HttpPostServiceBase, IHttpAdvertiseList
    {
        public void GetAdvertiseList(string accountId, int type, Action<HttpResponse<AdvertiseModel>> callBack = null)
        {
            var param = string.Format("accountId={0}&type={1}", accountId, type);
            BeginGetHttp<AdvertiseModel>(HttpServantNameConst.GET_ADVERTISE_LIST, param, callBack,
                baseUrl: Host(ServerConfigHandler.Instance.DefautHttpAdvertiseList));
        }
    }
}
