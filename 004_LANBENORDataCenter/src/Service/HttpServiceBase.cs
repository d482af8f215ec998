using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Utility;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Base of the HTTP services: joins host, prefix and path, sends the request through
    /// HttpHandler and reads the JSON answer into the response type. The Begin forms run on the
    /// thread pool and hand the result to the callback.
    /// </summary>
    internal abstract class HttpServiceBase
    {
        protected int WaitHandleTimeout = 10000;

        private static string JoinUrl(string baseUrl, string prefix, string path)
        {
            var url = (baseUrl ?? HttpSettings.DEFAULT_HTTP_IPADDRESS ?? string.Empty).TrimEnd('/');
            foreach (var part in new[] { prefix, path })
            {
                if (!string.IsNullOrEmpty(part))
                {
                    url += "/" + part.Trim('/');
                }
            }
            return url;
        }

        private static HttpResult Send(string url, HttpMethodType method, string contentType, int timeout, string postData = null)
        {
            return method == HttpMethodType.Post
                ? HttpHandler.Post(url, postData ?? string.Empty, timeout, contentType)
                : HttpHandler.Get(url, timeout);
        }

        private static T Read<T>(HttpResult result) where T : HttpBaseResponse, new()
        {
            if (result != null && result.StatusCode == HttpStatusCode.OK && !string.IsNullOrEmpty(result.Html))
            {
                return JsonConvert.DeserializeObject<T>(result.Html) ?? new T();
            }
            return new T { code = result == null || result.StatusCode == 0 ? -1 : (int)result.StatusCode, msg = result?.StatusDescription };
        }

        /// <summary>
        /// One object from the interface named name at baseUrl/prefix/reqUrl.
        /// </summary>
        protected HttpResponseSingleData<T> GetApiData<T>(string name, string reqUrl, int timeout, string baseUrl, string prefix)
        {
            return Read<HttpResponseSingleData<T>>(Send(JoinUrl(baseUrl, prefix, reqUrl), HttpMethodType.Get, HttpContentType.Json, timeout));
        }

        /// <summary>
        /// A list from the interface named name; the trailing argument selects this form.
        /// </summary>
        protected HttpResponse<T> GetApiData<T>(string name, string reqUrl, int timeout, string baseUrl, string prefix, object listForm)
        {
            return Read<HttpResponse<T>>(Send(JoinUrl(baseUrl, prefix, reqUrl), HttpMethodType.Get, HttpContentType.Json, timeout));
        }

        /// <summary>
        /// The answer of the interface named name read as TRsp, handed to callback on the thread
        /// pool with the request id of reqData.
        /// </summary>
        protected void GetApiData<TReq, TRsp>(string name, string reqUrl, BaseRequestModel<TReq> reqData, Action<BaseRequestModel<TRsp>> callback, int timeout, string baseUrl, string prefix)
        {
            Task.Run(() =>
            {
                var result = Send(JoinUrl(baseUrl, prefix, reqUrl), HttpMethodType.Get, HttpContentType.Json, timeout);
                var rsp = result != null && result.StatusCode == HttpStatusCode.OK ? JsonConvert.DeserializeObject<TRsp>(result.Html) : default(TRsp);
                callback?.Invoke(new BaseRequestModel<TRsp>(rsp, reqData?.RequestId ?? -1));
            });
        }

        /// <summary>
        /// The raw answer of the interface named name, handed to callback on the thread pool.
        /// </summary>
        protected void LoadNoSmszApi(string name, string reqUrl, Action<HttpResult> callback, int timeout = 10000, string baseUrl = null, string prefix = null)
        {
            Task.Run(() => callback?.Invoke(Send(JoinUrl(baseUrl, prefix, reqUrl), HttpMethodType.Get, HttpContentType.Json, timeout)));
        }

        protected void BeginGetHttp<T>(string url, Action<HttpResponse<T>> callback)
        {
            Task.Run(() => callback?.Invoke(Read<HttpResponse<T>>(Send(JoinUrl(null, null, url), HttpMethodType.Get, HttpContentType.Json, WaitHandleTimeout))));
        }

        protected void BeginGetHttp<T>(string getUrl, string baseUrl, Action<HttpResponseSingleData<T>> callback, HttpMethodType method, string contentType, int timeout)
        {
            callback?.Invoke(Read<HttpResponseSingleData<T>>(Send(JoinUrl(baseUrl, null, getUrl), method, contentType, timeout)));
        }

        /// <summary>
        /// action?param at baseUrl, the JSON answer read as T.
        /// </summary>
        protected void BeginGetHttp<T>(string action, string param, Action<T> callback, int timeout = 10000, string baseUrl = null)
        {
            Task.Run(() =>
            {
                var result = Send(ActionUrl(action, param, baseUrl), HttpMethodType.Get, HttpContentType.Json, timeout);
                callback?.Invoke(result != null && result.StatusCode == HttpStatusCode.OK ? JsonConvert.DeserializeObject<T>(result.Html) : default(T));
            });
        }

        protected void BeginGetHttp<T>(string action, string param, Action<HttpResponse<T>> callback, int timeout = 10000, string baseUrl = null)
        {
            Task.Run(() => callback?.Invoke(BeginGetHttp<T>(action, param, timeout, baseUrl)));
        }

        /// <summary>
        /// Blocking form: action?param at baseUrl read as a list response.
        /// </summary>
        protected HttpResponse<T> BeginGetHttp<T>(string action, string param, int timeout = 10000, string baseUrl = null)
        {
            return Read<HttpResponse<T>>(Send(ActionUrl(action, param, baseUrl), HttpMethodType.Get, HttpContentType.Json, timeout));
        }

        private static string ActionUrl(string action, string param, string baseUrl)
        {
            var url = JoinUrl(baseUrl, null, action);
            return string.IsNullOrEmpty(param) ? url : url + "?" + param;
        }
    }
}
