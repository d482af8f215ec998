using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Account verification calls. Both are synchronous and return a Response.
    /// </summary>
    public interface IAccountService
    {
        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<SendPhoneCodeRsp> DoSendPhoneVerifyCodeEx(SendPhoneCodeReq req);

        /// <summary>
        /// 验证信息
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<VerifyAccountInfoRsp> DoVerifyAccountInfo(VerifyAccountInfoReq req);
    }
}
