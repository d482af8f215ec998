using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// The new-user gift of the logged-in account, from the new-user-gift server.
    /// </summary>
    internal sealed class HttpNewUserGiftService : HttpPostServiceBase, IHttpNewUserGiftService
    {
        public void GetNewUserGift(Action<HttpResponseSingleData<NewUserGift>> callBack = null)
        {
            var reqUrl = HttpServantNameConst.NEW_USER_GIFT + "?accountId=" + DataCenterContext.AccountInfo?.iAccountId;
            BeginGetSingle("NewUserGift", ServerConfigHandler.Instance.DefaultHttpNewUserGift, reqUrl, callBack);
        }
    }
}
