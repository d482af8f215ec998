/*
 * Static helpers that send HTTP GET and POST requests and can parse the reply body as JSON. Every
 * overload ends in _send, which builds an HttpItem, adds tenant, channel and client-version
 * headers, and hands it to a fresh HttpCaller. The typed overloads read HttpResult.Html and
 * deserialize it into T. The dictionary Post form-encodes its pairs and then takes the string
 * path.
 */
using LANBENOR.Core;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace LANBENOR.Core 
{
    public static class HttpHandler
    {
        static HttpHandler()
        {
            // Runs once, before the first call through this class, and raises the shared per-host
            // connection limit for every request in the process.
            ServicePointManager.DefaultConnectionLimit = 100;
        }

        public static T Get<T>(string url, int timeOut = 10000)
        {
            return Get(url, timeOut).Html.JsonDeserialize<T>();
        }

        public static T Post<T>(string url, string param, int timeOut = 10000, WebHeaderCollection headerCol = null)
        {
            return Post(url, param, timeOut, string.Empty, headerCol).Html.JsonDeserialize<T>();
        }

        public static T Post<T>(string url, Dictionary<string, string> paramDic, int timeOut = 10000)
        {
            return Post(url, paramDic, timeOut).Html.JsonDeserialize<T>();
        }

        public static HttpResult Get(string url, int timeOut = 10000)
        {
            return _send(url, "GET", string.Empty, timeOut, string.Empty);
        }

        public static HttpResult Post(string url, string param, int timeOut = 10000, string contentType = "", WebHeaderCollection headerCol = null)
        {
            return _send(url, "POST", param, timeOut, contentType, headerCol);
        }

        public static HttpResult Post(string url, Dictionary<string, string> paramDic, int timeOut = 10000)
        {
            StringBuilder builder = new StringBuilder();

            // A null or empty dictionary yields an empty body. Each key and value is escaped and a
            // null value becomes empty, so {a:"1", b:null} builds "a=1&b=&", and the trailing
            // ampersand is then trimmed to give "a=1&b=".
            if (paramDic.IsNotNull() && paramDic.Count > 0)
            {
                foreach (var key in paramDic.Keys)
                {
                    builder.Append(Uri.EscapeDataString(key) + "=" + Uri.EscapeDataString(paramDic[key] ?? string.Empty));
                    builder.Append('&');
                }
            }
            return Post(url, builder.ToString().TrimEnd('&'), timeOut);
        }

        private static HttpResult _send(string url, string method, string postData, int timeOut = 10000,string contentType = "", WebHeaderCollection headerCol =  null)
        {
            var item = new HttpItem
            {
                URL = url,
                Method = method,            //URL     可选项 默认为Get
                Postdata = postData,        //Post数据
                Timeout = timeOut,          //连接超时时间
                ProtocolVersion = new Version(1, 0)
            };

            // The caller's header collection, which may be null, is set first. UpdateHeader then
            // receives the tenant id, the channel name and the updater's CurrentVersion.
            item.Header = headerCol;
            item.UpdateHeader(CoreConfig.TenantId, CoreConfig.ChanelName, Singleton<UpdateHandler>.Instance.Updater.CurrentVersion);

            // An empty contentType leaves HttpItem's own ContentType untouched.
            if (!string.IsNullOrEmpty(contentType))
            {
                item.ContentType = contentType;
            }

            return new HttpCaller().GetHtml(item);
        }
    }
}
