using System;
using System.IO;
using System.Net;
using System.Text;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 发送 HttpItem 描述的请求
    /// </summary>
    public class HttpCaller
    {
        /// <summary>
        /// 发送请求并返回结果；失败时 StatusCode 为服务器给的状态码，无响应时为0，Html 为说明
        /// </summary>
        public HttpResult GetHtml(HttpItem item)
        {
            var result = new HttpResult();
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(item.URL);
                request.Method = item.Method;
                request.Timeout = item.Timeout;
                request.ReadWriteTimeout = item.Timeout;
                if (item.ProtocolVersion != null)
                {
                    request.ProtocolVersion = item.ProtocolVersion;
                }
                if (item.Header != null)
                {
                    foreach (string key in item.Header.AllKeys)
                    {
                        request.Headers[key] = item.Header[key];
                    }
                }
                request.ContentType = item.ContentType;
                if (!string.Equals(item.Method, CommonRequestMethods.Http_Get, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(item.Postdata))
                {
                    var body = Encoding.UTF8.GetBytes(item.Postdata);
                    request.ContentLength = body.Length;
                    using (var stream = request.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    Fill(result, response);
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                using (var response = (HttpWebResponse)ex.Response)
                {
                    Fill(result, response);
                }
            }
            catch (Exception ex)
            {
                result.StatusCode = 0;
                result.StatusDescription = ex.Message;
                result.Html = ex.Message;
            }
            return result;
        }

        private static void Fill(HttpResult result, HttpWebResponse response)
        {
            result.StatusCode = response.StatusCode;
            result.StatusDescription = response.StatusDescription;
            result.Header = response.Headers;
            result.ResponseUri = response.ResponseUri?.ToString();
            using (var stream = response.GetResponseStream())
            using (var memory = new MemoryStream())
            {
                stream?.CopyTo(memory);
                result.ResultByte = memory.ToArray();
            }
            result.Html = Encoding.UTF8.GetString(result.ResultByte);
        }
    }
}
