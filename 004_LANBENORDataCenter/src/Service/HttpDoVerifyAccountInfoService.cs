/*
 * Packs the verify type, phone number and code into an anonymous object and posts it with
 * BeginPost to the configured verify-account host. The result arrives through the callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Account verification by phone code, posted to the verify-account server.
    /// </summary>
    internal sealed class HttpDoVerifyAccountInfoService : HttpPostServiceBase, IHttpDoVerifyAccountInfoService
    {
        public void VerifyAccountInfo(string verifyType, string phoneNum, string phoneVerifyCode, Action<HttpResponseSingleData<VerifyAccountInfoDto>> callBack = null)
        {
            var body = new { verifyType, phoneNum, phoneVerifyCode };
            BeginPost(ServerConfigHandler.Instance.DefaultHttpDoVerifyAccountInfo, HttpServantNameConst.DO_VERIFY_ACCOUNTINFO, body, callBack);
        }
    }
}
