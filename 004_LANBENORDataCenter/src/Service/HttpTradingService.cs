/*
 * Fetches broker lists from the investment service through the inherited HTTP helpers, either
 * asynchronously through a callback or synchronously by returning the response. Each method takes
 * its base address from InvestUrl, or the default address when that is blank, and sends the same
 * action path with an empty parameter string. Only the response model type differs between the
 * recommended-broker and all-broker variants, so the two parse the same payload into different
 * shapes.
 */
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;


namespace LANBENOR.DataCenter.Service
{

    /// <summary>
    /// 三方接口中库实现类
    /// </summary>
    internal sealed class HttpTradingService : HttpServiceBase, IHttpTradingService
    {
        #region IHttpTradingService 成员
        public void GetRecommondBrokers(Action<HttpResponse<RecommendBrokersModel>> callback)
        {
            // An empty parameter string means the request carries nothing beyond the action path.
            string requestUrl = string.Empty;
            string action = "mns/v1/api/fund/rank/searchFund";
            string baseUrl = ServerConfigHandler.Instance.InvestUrl;

            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }

            // Passing callback by name selects the asynchronous overload; the response type comes
            // from the callback's generic argument.
            BeginGetHttp(action, requestUrl, callback: callback,
                       baseUrl: baseUrl);
        }

        public void GetAllBrokers(Action<HttpResponse<BrokersModel>> callback)
        {
            string requestUrl = string.Empty;
            string action = "mns/v1/api/fund/rank/searchFund";
            string baseUrl = ServerConfigHandler.Instance.InvestUrl;

            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }

            BeginGetHttp(action, requestUrl, callback: callback,
                       baseUrl: baseUrl);
        }

        public HttpResponse<RecommendBrokersModel> GetRecommondBrokersSync()
        {
            string requestUrl = string.Empty;
            string action = "mns/v1/api/fund/rank/searchFund";
            string baseUrl = ServerConfigHandler.Instance.InvestUrl;

            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }

            // With no callback to infer from, the model type is given explicitly, and the call
            // blocks until the response is returned.
            return BeginGetHttp<RecommendBrokersModel>(action, requestUrl,
                        baseUrl: baseUrl);
        }

        public HttpResponse<BrokersModel> GetAllBrokersSync()
        {
            string requestUrl = string.Empty;
            string action = "mns/v1/api/fund/rank/searchFund";
            string baseUrl = ServerConfigHandler.Instance.InvestUrl;

            if (string.IsNullOrWhiteSpace(baseUrl))
            {
                baseUrl = HttpSettings.DEFAULT_HTTP_IPADDRESS;
            }

            return BeginGetHttp<BrokersModel>(action, requestUrl,
                       baseUrl: baseUrl);
        }
        #endregion
    }
}
