/*
 * Calls the product-trial endpoints at BaseUrl through HttpServiceBase helpers, each with
 * WaitHandleTimeout. GetProductTrialList uses BeginGetHttp directly. The other two build a query
 * string of escaped values and run the request on a thread-pool task, so the caller does not wait.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Product trials over HTTP at the HTTP server address. The server decides every trial; the
    /// client only passes its answer on.
    /// </summary>
    internal sealed class ProductTrialService : HttpServiceBase, IProductTrialService
    {
        private static string BaseUrl
        {
            get
            {
                // A blank setting falls back to the default address.
                string baseUrl = ServerConfigHandler.Instance.DefaultHttpServer;
                return string.IsNullOrWhiteSpace(baseUrl) ? HttpSettings.DEFAULT_HTTP_IPADDRESS : baseUrl;
            }
        }

        public void GetProductTrialList(Action<HttpResponse<ProductTrialDataItem>> callBack = null)
        {
            BeginGetHttp<ProductTrialDataItem>(HttpServantNameConst.GET_PRODUCT_TRIAL_LIST, string.Empty, callBack, WaitHandleTimeout, BaseUrl);
        }

        public void GetPorductTrialInfo(string productCode, Action<HttpResponseSingleData<ProductTrialInfo>> callback = null)
        {
            // With no account info, the null-conditional yields null, and the concatenation writes
            // accountId= with nothing after it. productCode is escaped, so a b becomes a%20b.
            string reqUrl = HttpServantNameConst.GET_PRODUCT_TRIAL_INFO + "?accountId=" + DataCenterContext.AccountInfo?.iAccountId
                + "&productCode=" + Uri.EscapeDataString(productCode ?? string.Empty);
            // With a null callback, ?. skips evaluating its argument, so GetApiData is never
            // called and no request is made.
            Task.Run(() => callback?.Invoke(GetApiData<ProductTrialInfo>(nameof(GetPorductTrialInfo), reqUrl, WaitHandleTimeout, BaseUrl, null)));
        }

        public void TrialProduct(string accountId, string productCode, IStock stock, Action<HttpResponseSingleData<ProductTrialInfo>> callback = null)
        {
            string reqUrl = HttpServantNameConst.TRIAL_PRODUCT + "?accountId=" + Uri.EscapeDataString(accountId ?? string.Empty)
                + "&productCode=" + Uri.EscapeDataString(productCode ?? string.Empty)
                + "&secCode=" + Uri.EscapeDataString(stock?.SecCode ?? string.Empty);
            // Sent as a POST with the JSON content type, while all three values travel in the
            // query string.
            Task.Run(() => BeginGetHttp(reqUrl, BaseUrl, callback, HttpMethodType.Post, HttpContentType.Json, WaitHandleTimeout));
        }
    }
}
