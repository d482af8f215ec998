using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Merges the current account with the one identified by phone login.
    /// </summary>
    public interface IHttpMergeAccountService
    {
        /// <summary>
        /// 合并账户
        /// </summary>
        /// <param name="accountId">当前账户的，数据来源于用户的云企二维码的状态中</param>
        /// <param name="loginType">1-手机验证码登录,2-账户密码登录</param>
        /// <param name="phoneNum">手机号</param>
        /// <param name="phoneVerifyCode">验证码</param>
        /// <param name="callBack"></param>
        void MergeAccount(string accountId, string loginType, string phoneNum, string phoneVerifyCode, Action<HttpResponseSingleData<MergeAccountIdDto>> callBack = null);
    }
}
