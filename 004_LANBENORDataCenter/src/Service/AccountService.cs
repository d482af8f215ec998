using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Account verification over the account servant of the default service socket. The blocking forms
    /// wait through Send; the others hand the answer to the callback.
    /// </summary>
    internal sealed class AccountService : IAccountService
    {
        public Response<SendPhoneCodeRsp> DoSendPhoneVerifyCodeEx(SendPhoneCodeReq req)
        {
            return new ServiceRequest<SendPhoneCodeReq, SendPhoneCodeRsp>(ProtocolServantNameConst.ACCOUNT, ProtocolFuncNameConst.SEND_PHONE_VERIFYCODE_EX).Send(req);
        }

        public Response<VerifyAccountInfoRsp> DoVerifyAccountInfo(VerifyAccountInfoReq req)
        {
            return new ServiceRequest<VerifyAccountInfoReq, VerifyAccountInfoRsp>(ProtocolServantNameConst.ACCOUNT, ProtocolFuncNameConst.VERIFY_ACCOUNT_INFO).Send(req);
        }
    }
}
