using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Banner list of an account, from the banner server; the type goes as its number.
    /// </summary>
    internal sealed class HttpBannerListService : HttpPostServiceBase, IHttpBannerList
    {
        public void GetBannerList(string accountId, BannerTypeEnum type, Action<HttpResponse<BannerModel>> callBack = null)
        {
            var param = string.Format("accountId={0}&type={1}", accountId, (int)type);
            BeginGetHttp<BannerModel>(HttpServantNameConst.GET_BANNER_LIST, param, callBack,
                baseUrl: Host(ServerConfigHandler.Instance.DefautHttpBannerList));
        }
    }
}
