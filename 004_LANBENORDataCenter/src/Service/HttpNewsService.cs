/*
 * Builds news request URLs and passes them to the inherited BeginGetHttp helpers, which deliver
 * each result to a callback supplied by the caller. The newsletter request goes straight to the
 * helper with a relative servlet path. The two paged information-list methods build a funcNo=1062
 * query and take the base address from the server configuration, or the default address if that is
 * blank. They run the request on the shared web-services thread-pool group and turn a thrown
 * exception into a failed response on the same callback. The roll-news and hotspot methods send an
 * action name and a parameter string with a timeout of 10000.
 */
using System;
using System.Text;
using System.Windows;
using LANBENOR.Core;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using Amib.Threading;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    ///     新闻
    /// </summary>
    internal sealed class HttpNewsService : HttpServiceBase, IHttpNewsService
    {
        public HttpNewsService()
        {
        }

        #region 早晚报

        public void GetNewsLetter(int sessionType, int isPmClose, string date, Action<HttpResponse<NewsletterData>> callback)
        {
            // The values are inserted as given; sessionType 1 and isPmClose 0 yield
            // "Servlets/newsletter?sessionType=1&isPmClose=0&date=" followed by the date string
            // unchanged.
            var url = string.Format("{0}?sessionType={1}&isPmClose={2}&date={3}", "Servlets/newsletter", sessionType, isPmClose, date);
            // This overload takes no base URL, whereas every other request in this class resolves
            // one from the configuration.
            base.BeginGetHttp(url, callback);
        }

        #endregion

        #region IHttpNewsService 成员


        public void GetInformationList(Action<HttpResponseSingleData<NewsInfoData>> callback, string chnid = "0105000001", string pcode = null, int page_num = 1, int page_size = 30)
        {
            // The {0} placeholder receives the whole assembled parameter string, so each appended
            // parameter must start with '&' to follow funcNo.
            var servletUrl = "Servlets/json?funcNo=1062{0}";
            var paramStr = new StringBuilder();
            paramStr.Append("&chnids=" + chnid + "");

            // A null or empty pcode drops the parameter entirely rather than sending an empty
            // value.
            if (!string.IsNullOrEmpty(pcode))
            {
                paramStr.Append("&pcode=" + pcode + "");
            }

            paramStr.Append(string.Format("&page_num={0}", page_num));
            paramStr.Append(string.Format("&page_size={0}", page_size));

            // With the defaults and no pcode this gives
            // "Servlets/json?funcNo=1062&chnids=0105000001&page_num=1&page_size=30".
            var getUrl = string.Format(servletUrl, paramStr.ToString());
            string contentType = "application/x-www-form-urlencoded";
            string baseUrl = ServerConfigHandler.Instance.NewsInfoUrl;

            // A whitespace-only configured address also falls back to the default.
            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }

            // Queuing on the WEBSERVICES group lets this method return at once; the first
            // delegate's null return is ignored, and the third delegate runs after the work item
            // completes.
            ThreadPoolManager.GetThreadPoolWorkItemsGroup(WorkItemGroupName.WEBSERVICES)
                .QueueWorkItem(s =>
                {
                    // WaitHandleTimeout comes from the base class and bounds this request.
                    this.BeginGetHttp(getUrl, baseUrl, callback, HttpMethodType.Get, contentType, WaitHandleTimeout);
                    return null;
                },
                        null,
                        s =>
                        {
                            // On success this delegate does nothing and leaves callback delivery
                            // to BeginGetHttp, so the callback fires once per outcome from one of
                            // the two paths.
                            if (s.Exception != null)
                            {
                                var callbackResult = new HttpResponseSingleData<NewsInfoData>();

                                // Falls back to the full exception text if Message is null.
                                var exceptionMessage = s.Exception.Message ?? s.Exception.ToString();

                                // The exception is built only to format its message and is never
                                // thrown.
                                var exception =
                                    new NetworkAccessFailureException(getUrl, exceptionMessage);

                                callbackResult.msg = exception.Message;
                                // The caller receives a failed response instead of an exception,
                                // so it must check success before reading data.
                                callbackResult.success = false;

                                // This runs on the pool's thread, not the caller's, so a callback
                                // that touches the UI must marshal itself.
                                callback(callbackResult);
                            }
                        });
        }

        /// <summary>
        /// Same query as GetInformationList, except that page_size is fixed at 30 and the content
        /// type is text/xml.
        /// </summary>
        public void GetOptionalNews(Action<HttpResponseSingleData<NewsInfoData>> callback, string chnid = "0105000001", string pcode = null, int page_num = 1)
        {
            var page_size = 30;
            var servletUrl = "Servlets/json?funcNo=1062{0}";
            var paramStr = new StringBuilder();
            paramStr.Append("&chnids=" + chnid + "");

            if (!string.IsNullOrEmpty(pcode))
            {
                paramStr.Append("&pcode=" + pcode + "");
            }

            paramStr.Append(string.Format("&page_num={0}", page_num));
            paramStr.Append(string.Format("&page_size={0}", page_size));

            var getUrl = string.Format(servletUrl, paramStr.ToString());
            // This differs from the form-urlencoded type that GetInformationList sends for the
            // same servlet.
            string contentType = "text/xml";
            string baseUrl = ServerConfigHandler.Instance.NewsInfoUrl;

            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }

            ThreadPoolManager.GetThreadPoolWorkItemsGroup(WorkItemGroupName.WEBSERVICES)
                .QueueWorkItem(s =>
                {
                    this.BeginGetHttp(getUrl, baseUrl, callback, HttpMethodType.Get, contentType, WaitHandleTimeout);
                    return null;
                },
                        null,
                        s =>
                        {
                            if (s.Exception != null)
                            {
                                var callbackResult = new HttpResponseSingleData<NewsInfoData>();

                                var exceptionMessage = s.Exception.Message ?? s.Exception.ToString();

                                var exception =
                                    new NetworkAccessFailureException(getUrl, exceptionMessage);

                                callbackResult.msg = exception.Message;
                                callbackResult.success = false;

                                callback(callbackResult);
                            }
                        });
        }

        public void GetQryRollNews(int page, int pagesize, string date, string time, string chnids, Action<QryRollNewsModelRoot> callback)
        {
            // The arguments are joined in a fixed order without encoding, so values containing '&'
            // or '=' would split into extra parameters.
            var param = string.Format(@"page={0}&pagesize={1}&date={2}&time={3}&chnids={4}",
                page, pagesize, date, time, chnids);

            var action = "QryRollNews";
            var baseUrl = ServerConfigHandler.Instance.NewsInfoUrl;

            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }

            // The action and the parameter string are sent separately; the model type comes from
            // the callback's argument type.
            BeginGetHttp(action, param, callback, 
                timeout: 10000, baseUrl: baseUrl);
        }

        public void QryHotspotNews(int pid, Action<TopicListModel> callback)
        {
            // The page size is fixed, and no page number is sent, so only the first 30 hotspot
            // items can be requested.
            var pagesize = 30;
            var param = string.Format(@"pid={0}&pagesize={1}",
                pid, pagesize);

            var action = "QryHotspotNews";
            var baseUrl = ServerConfigHandler.Instance.NewsInfoUrl;

            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }
            BeginGetHttp(action, param, callback, timeout: 10000,
                baseUrl: baseUrl);

        }
        #endregion
    }
}
