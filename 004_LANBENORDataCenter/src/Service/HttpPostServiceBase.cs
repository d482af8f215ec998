using LANBENOR.Core;
using LANBENOR.Utility;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// HttpServiceBase plus what the account, order and feedback services need besides GET: a
    /// host that falls back to the default address, a body posted as JSON or form text, and the
    /// single-object GET handed to a callback on the thread pool.
    /// </summary>
    internal abstract class HttpPostServiceBase : HttpServiceBase
    {
        /// <summary>
        /// The configured address, or the default HTTP address when it is blank.
        /// </summary>
        protected static string Host(string baseUrl)
        {
            return string.IsNullOrWhiteSpace(baseUrl) ? HttpSettings.DEFAULT_HTTP_IPADDRESS : baseUrl;
        }

        /// <summary>
        /// Posts body to baseUrl/path (a string as it is, anything else as JSON) and reads the
        /// answer as T; a failed call gives a T carrying the status code and text.
        /// </summary>
        protected T Post<T>(string baseUrl, string path, object body, string contentType = HttpContentType.Json, int timeout = 10000)
            where T : HttpBaseResponse, new()
        {
            var result = PostRaw(baseUrl, path, body, contentType, timeout);
            if (result != null && result.StatusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(result.Html))
            {
                return JsonConvert.DeserializeObject<T>(result.Html) ?? new T();
            }
            return new T { code = result == null || result.StatusCode == 0 ? -1 : (int)result.StatusCode, msg = result?.StatusDescription };
        }

        /// <summary>
        /// The raw answer of a post; null when the server could not be reached.
        /// </summary>
        protected HttpResult PostRaw(string baseUrl, string path, object body, string contentType = HttpContentType.Json, int timeout = 10000)
        {
            var url = Host(baseUrl).TrimEnd('/') + "/" + (path ?? string.Empty).TrimStart('/');
            var data = body as string ?? (body == null ? string.Empty : JsonConvert.SerializeObject(body));
            return HttpHandler.Post(url, data, timeout, contentType);
        }

        /// <summary>
        /// Post on the thread pool; the answer goes to callback.
        /// </summary>
        protected void BeginPost<T>(string baseUrl, string path, object body, Action<T> callback, string contentType = HttpContentType.Json, int timeout = 10000)
            where T : HttpBaseResponse, new()
        {
            Task.Run(() => callback?.Invoke(Post<T>(baseUrl, path, body, contentType, timeout)));
        }

        /// <summary>
        /// GET of baseUrl/reqUrl read as one object, handed to callback on the thread pool.
        /// </summary>
        protected void BeginGetSingle<T>(string name, string baseUrl, string reqUrl, Action<HttpResponseSingleData<T>> callback, int timeout = 10000)
        {
            Task.Run(() => callback?.Invoke(GetApiData<T>(name, reqUrl, timeout, Host(baseUrl), null)));
        }
    }
}
