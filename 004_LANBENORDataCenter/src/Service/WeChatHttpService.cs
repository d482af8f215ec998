using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// WeChat user information: the JSON answer at the given address.
    /// </summary>
    internal sealed class WeChatHttpService : IWeChatHttpService
    {
        public WeChatResultModel GetUserInfo(string url)
        {
            return HttpHandler.Get<WeChatResultModel>(url);
        }
    }
}
