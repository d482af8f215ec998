/*
 * Builds account requests and sends each with ServiceRequest.Send on the ACCOUNT servant. Login
 * and UpdateTicket attach device information from CreateUserInfo. ThreeLogin sends a caller-built
 * request, GetAccountScanToken sends an empty one, and GetAccountByToken looks up an account from
 * a token.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using LANBENOR.Utility;
using System.Text;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Login, scan-token and ticket calls over the account servant of the default service socket.
    /// Each blocks up to timeOut milliseconds.
    /// </summary>
    internal sealed class LoginService : ILoginService
    {
        /// <summary>
        /// The device as the server knows it: the machine's MAC address as UTF-8 bytes.
        /// </summary>
        private static UserInfo CreateUserInfo()
        {
            // A null MAC address becomes empty, giving an empty vGUID; sDUA is always empty.
            return new UserInfo { vGUID = Encoding.UTF8.GetBytes(ComputerInfo.MacAddress ?? string.Empty), sDUA = string.Empty };
        }

        /// <summary>
        /// Account login; the password travels DES-encoded.
        /// </summary>
        public Response<LoginRsp> Login(string userName, string passWord, int timeOut = 5000)
        {
            // A null password is encoded as an empty string, and the login type is always
            // E_EVRAZO_LOGIN.
            LoginReq req = new LoginReq
            {
                stUserInfo = CreateUserInfo(),
                stAccountInfo = new AccountInfo { sUserName = userName, vtPassword = EncryptUtil.EncodeDES(passWord ?? string.Empty) },
                eLoginType = (int)E_LOGIN_TYPE.E_EVRAZO_LOGIN
            };
            return new ServiceRequest<LoginReq, LoginRsp>(ProtocolServantNameConst.ACCOUNT, ProtocolFuncNameConst.LOGIN).Send(req, timeOut);
        }

        /// <summary>
        /// Sends a caller-built LoginReq on the same LOGIN function, adding no device info and no
        /// encoding here.
        /// </summary>
        public Response<LoginRsp> ThreeLogin(LoginReq req, int timeOut = 5000)
        {
            return new ServiceRequest<LoginReq, LoginRsp>(ProtocolServantNameConst.ACCOUNT, ProtocolFuncNameConst.LOGIN).Send(req, timeOut);
        }

        public Response<GetAccountScanTokenRsp> GetAccountScanToken(int timeOut = 5000)
        {
            // The request is sent with no fields set here.
            return new ServiceRequest<GetAccountScanTokenReq, GetAccountScanTokenRsp>(ProtocolServantNameConst.ACCOUNT, ProtocolFuncNameConst.GET_ACCOUNT_SCAN_TOKEN).Send(new GetAccountScanTokenReq(), timeOut);
        }

        public Response<GetAccountByTokenRsp> GetAccountByToken(string token, int timeOut = 5000)
        {
            // A null token becomes empty before sending.
            GetAccountByTokenReq req = new GetAccountByTokenReq { sToken = token ?? string.Empty };
            return new ServiceRequest<GetAccountByTokenReq, GetAccountByTokenRsp>(ProtocolServantNameConst.ACCOUNT, ProtocolFuncNameConst.GET_ACCOUNT_BY_TOKEN).Send(req, timeOut);
        }

        public Response<UpdateTicketRsp> UpdateTicket(long accountId, AccountTicket accountTicket, int timeOut = 5000)
        {
            // The ticket is passed through as given, together with freshly built device info.
            UpdateTicketReq req = new UpdateTicketReq
            {
                stUserInfo = CreateUserInfo(),
                iAccountId = accountId,
                stAccountTicket = accountTicket
            };
            return new ServiceRequest<UpdateTicketReq, UpdateTicketRsp>(ProtocolServantNameConst.ACCOUNT, ProtocolFuncNameConst.UPDATE_TICKET).Send(req, timeOut);
        }
    }
}
