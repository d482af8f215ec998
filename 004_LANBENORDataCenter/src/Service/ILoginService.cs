using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Synchronous login, scan-token and ticket calls. Each blocks up to timeOut milliseconds, 5000
    /// by default, so calling them from the WPF UI thread freezes the window for up to five
    /// seconds.
    /// </summary>
    public interface ILoginService
    {
        /// <summary>
        /// 用户名密码登录（同步）
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        /// <param name="timeOut">超时时间</param>
        /// <returns></returns>
        Response<LoginRsp> Login(string userName, string passWord, int timeOut = 5000);

        /// <summary>
        /// 第三方登录（同步）
        /// </summary>
        /// <param name="req"></param>
        /// <param name="timeOut">超时时间</param>
        /// <returns></returns>
        Response<LoginRsp> ThreeLogin(LoginReq req, int timeOut = 5000);

        /// <summary>
        /// 获取扫码登录令牌（同步）
        /// </summary>
        /// <param name="timeOut">超时时间</param>
        /// <returns></returns>
        Response<GetAccountScanTokenRsp> GetAccountScanToken(int timeOut = 5000);

        /// <summary>
        /// 根据令牌获取账户（同步）
        /// </summary>
        /// <param name="token">令牌</param>
        /// <param name="timeOut">超时时间</param>
        /// <returns></returns>
        Response<GetAccountByTokenRsp> GetAccountByToken(string token, int timeOut = 5000);

        /// <summary>
        /// 更新票据（同步）
        /// </summary>
        /// <param name="accountId">账户ID</param>
        /// <param name="accountTicket">票据</param>
        /// <param name="timeOut">超时时间</param>
        /// <returns></returns>
        Response<UpdateTicketRsp> UpdateTicket(long accountId, AccountTicket accountTicket, int timeOut = 5000);
    }
}
