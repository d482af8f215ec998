using System;
using System.Net;
using System.Threading.Tasks;

namespace LANBENOR.Utility.Helper
{
    /// <summary>
    /// 简单 GET 请求：失败时最多重试 retryTimes 次，返回响应正文
    /// </summary>
    public class HttpClientHelper
    {
        public async Task<string> SendRequestAsync(string url, int retryTimes)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    using (var client = new WebClient())
                        return await client.DownloadStringTaskAsync(new Uri(url));
                }
                catch (WebException) when (i < retryTimes)
                {
                }
            }
        }
    }
}
