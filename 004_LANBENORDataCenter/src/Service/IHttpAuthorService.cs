using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Model.HttpModel.UpdateUserInfo;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Account login, token refresh, registration and profile calls. All are blocking, so keep them
    /// off the UI thread.
    /// </summary>
    public interface IHttpAuthorService
    {
        /// <summary>
        /// 适配客户端上送的数据，根据类型调用登录接口
        /// </summary>
        /// <param name="authorReq"></param>
        /// <returns></returns>
        HttpResponseSingleData<TokenInfo> Login(AuthorReqModel authorReq);

        /// <summary>
        /// 账户登录
        /// </summary>
        /// <returns></returns>
        HttpResponseSingleData<TokenInfo> LoginByUserName(string userName, string password);

        /// <summary>
        /// 微信扫码登录
        /// </summary>
        /// <returns></returns>
        HttpResponseSingleData<TokenInfo> LoginByScan(string accountId);

        /// <summary>
        /// 刷新之前的token信息
        /// </summary>
        /// <param name="refreshToken"></param>
        /// <returns></returns>
        HttpResponseSingleData<TokenInfo> LoginByRefresh(string refreshToken);

        /// <summary>
        /// 获取个人信息
        /// </summary>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        HttpResponseSingleData<LoginRsp> GetUserInfo(string accessToken);

        /// <summary>
        /// 获取产品的权限(懒加载，第一次启动回调，为空，由外部调用)
        /// </summary>
        /// <returns></returns>
        ProductPermissions GetProductInfos(string accessToken);

        /// <summary>
        /// 微信扫码注册
        /// </summary>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        HttpResponseSingleData<ScanTokenRsp> GetScanToken(string accessToken);

        /// <summary>
        /// 获取AccountId
        /// </summary>
        /// <returns></returns>
        HttpResponseSingleData<ScanAccountRsp> GetScanAccountId(string accessToken, string qrToken);

        /// <summary>
        /// 获取加密字符
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        string GetEncryptString(string source, bool encode = true);

        /// <summary>
        /// 修改用户信息
        /// </summary>
        /// <returns></returns>
        HttpResponseSingleData<UpdateUserInfoRspModel> UpdateUserInfo(UpdateUserInfoReqModel req);

        /// <summary>
        /// 完成新用户注册
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        HttpResponseSingleData<FinishResigterRspHttpModel> FinishRegister(FinishResigterHttpModel req);

        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <returns></returns>
        HttpResponseSingleData<object> SendPhoneVerifyCode(string phoneNum, string status);

        /// <summary>
        /// 获取不同应用平台环境下账户中心状态信息
        /// </summary>
        /// <returns></returns>
        HttpResponseSingleData<AccountCommonAttrModel> getAccountCommonAttr();

        /// <summary>
        /// 验证账号信息
        /// </summary>
        /// <returns></returns>
        HttpResponseSingleData<HttpAccountInfoResModel> DoVerifyAccountInfo(HttpAccountInfoReqModel req);
    }
}
