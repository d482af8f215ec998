using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// 微信服务
    /// </summary>
    public interface IWeChatHttpService
    {
        /// <summary>
        /// 获取微信用户信息
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        WeChatResultModel GetUserInfo(string url);
    }
}
