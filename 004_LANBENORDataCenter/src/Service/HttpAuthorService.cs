/*
 * The four login forms each build an AuthorReqModel and funnel into Login, which posts it as text.
 * Profile, registration, verification and phone-code calls post models or anonymous objects, while
 * the info lookups go through GetApiData with WaitHandleTimeout. Hosts are read from
 * ServerConfigHandler on every use through TokenUrl and ScanUrl, so a changed server setting
 * applies to the next call. Calls for the signed-in account append AccessTokenQuery, which reads
 * DataCenterContext.CurrentToken at call time.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Model.HttpModel.UpdateUserInfo;
using LANBENOR.Utility;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Token login (password, scan, refresh, third party), profile and registration calls on the
    /// token server; the scan-code calls go to the scan-token server. All are blocking.
    /// </summary>
    internal sealed class HttpAuthorService : HttpPostServiceBase, IHttpAuthorService
    {
        private static string TokenUrl
        {
            get { return Host(ServerConfigHandler.Instance.TokenServerUrl); }
        }

        private static string ScanUrl
        {
            get { return Host(ServerConfigHandler.Instance.ScanTokenServerUrl); }
        }

        /// <summary>
        /// Posts the token request; AuthorReqModel writes its body without the closing quote and
        /// brace.
        /// </summary>
        public HttpResponseSingleData<TokenInfo> Login(AuthorReqModel authorReq)
        {
            // A null authorReq is replaced by a default AuthorReqModel, so the post is still made
            // instead of throwing.
            return Post<HttpResponseSingleData<TokenInfo>>(TokenUrl, HttpServantNameConst.AUTHOR_TOKEN, (authorReq ?? new AuthorReqModel()).ToString() + "\"}");
        }

        /// <summary>
        /// The three login shortcuts differ only in how the AuthorReqModel is built: from a user
        /// name and password, from a QR request for an account, or from a refresh token.
        /// </summary>
        public HttpResponseSingleData<TokenInfo> LoginByUserName(string userName, string password)
        {
            return Login(new AuthorReqModel(userName, password));
        }

        public HttpResponseSingleData<TokenInfo> LoginByScan(string accountId)
        {
            return Login(AuthorReqModel.CreateQRReq(accountId));
        }

        public HttpResponseSingleData<TokenInfo> LoginByRefresh(string refreshToken)
        {
            return Login(new AuthorReqModel(refreshToken));
        }

        public HttpResponseSingleData<LoginRsp> GetUserInfo(string accessToken)
        {
            return GetApiData<LoginRsp>("GetUserInfo", HttpServantNameConst.AUTHOR_GET_LOGIN_INFO + "?access_token=" + accessToken, WaitHandleTimeout, TokenUrl, null);
        }

        public ProductPermissions GetProductInfos(string accessToken)
        {
            // Unlike the other lookups, this returns only data. The ?. yields null when GetApiData
            // returns null, so a failed call and empty data look the same to the caller.
            return GetApiData<ProductPermissions>("GetProductInfos", HttpServantNameConst.AUTHOR_GET_PRODUCT_INFO + "?access_token=" + accessToken, WaitHandleTimeout, TokenUrl, null)?.data;
        }

        public HttpResponseSingleData<ScanTokenRsp> GetScanToken(string accessToken)
        {
            return GetApiData<ScanTokenRsp>("GetScanToken", HttpServantNameConst.AUTHOR_GET_SCAN_TOKEN + "?access_token=" + accessToken, WaitHandleTimeout, ScanUrl, null);
        }

        public HttpResponseSingleData<ScanAccountRsp> GetScanAccountId(string accessToken, string qrToken)
        {
            // Both tokens go into the query. For example, path P, access token a and QR token q
            // give P?access_token=a&token=q, sent to the scan-token host.
            var reqUrl = string.Format("{0}?access_token={1}&token={2}", HttpServantNameConst.AUTHOR_GET_SCAN_ACCOUNT_ID, accessToken, qrToken);
            return GetApiData<ScanAccountRsp>("GetScanAccountId", reqUrl, WaitHandleTimeout, ScanUrl, null);
        }

        /// <summary>
        /// The source encrypted by EncryptHelper; with encode the result is escaped for a URL.
        /// </summary>
        public string GetEncryptString(string source, bool encode = true)
        {
            var encrypted = EncryptHelper.Instance.EncryptString(source ?? string.Empty);
            // A null source is encrypted as the empty string, and a null encryption result is
            // escaped as empty. So with encode set, the method never returns null.
            return encode ? Uri.EscapeDataString(encrypted ?? string.Empty) : encrypted;
        }

        public HttpResponseSingleData<UpdateUserInfoRspModel> UpdateUserInfo(UpdateUserInfoReqModel req)
        {
            // Posts to the V2 update path with the signed-in access token in the query; the
            // register, code and verify posts below carry no token.
            return Post<HttpResponseSingleData<UpdateUserInfoRspModel>>(TokenUrl, HttpServantNameConst.AUTHOR_UPDATE_USERINFO_V2 + AccessTokenQuery, req);
        }

        public HttpResponseSingleData<FinishResigterRspHttpModel> FinishRegister(FinishResigterHttpModel req)
        {
            return Post<HttpResponseSingleData<FinishResigterRspHttpModel>>(TokenUrl, HttpServantNameConst.AUTHOR_GET_FINISH_RESIGTER_V2, req);
        }

        public HttpResponseSingleData<object> SendPhoneVerifyCode(string phoneNum, string status)
        {
            return Post<HttpResponseSingleData<object>>(TokenUrl, HttpServantNameConst.AUTHOR_SEND_PHONE_VERIFY_CODE, new { phoneNum, status });
        }

        public HttpResponseSingleData<AccountCommonAttrModel> getAccountCommonAttr()
        {
            return GetApiData<AccountCommonAttrModel>("getAccountCommonAttr", HttpServantNameConst.AUTHOR_GET_ACCOUNT_COMMON_ATTR + AccessTokenQuery, WaitHandleTimeout, TokenUrl, null);
        }

        /// <summary>
        /// The signed-in account's calls name it by its access token, as the login-info call does.
        /// </summary>
        private static string AccessTokenQuery
        {
            // With no current token, the null-conditional yields null and the query ends in an
            // empty access_token value.
            get { return "?access_token=" + DataCenterContext.CurrentToken?.access_token; }
        }

        public HttpResponseSingleData<HttpAccountInfoResModel> DoVerifyAccountInfo(HttpAccountInfoReqModel req)
        {
            return Post<HttpResponseSingleData<HttpAccountInfoResModel>>(TokenUrl, HttpServantNameConst.AUTHOR_VERIFY_ACCOUNTINFO, req);
        }
    }
}
