using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Merges the current account with the one the phone login names, on the merge-account server.
    /// </summary>
    internal sealed class HttpMergeAccountService : HttpPostServiceBase, IHttpMergeAccountService
    {
        public void MergeAccount(string accountId, string loginType, string phoneNum, string phoneVerifyCode, Action<HttpResponseSingleData<MergeAccountIdDto>> callBack = null)
        {
            var body = new { accountId, loginType, phoneNum, phoneVerifyCode };
            BeginPost(ServerConfigHandler.Instance.DefaultHttpMergeAccount, HttpServantNameConst.MERGE_ACCOUNT, body, callBack);
        }
    }
}
