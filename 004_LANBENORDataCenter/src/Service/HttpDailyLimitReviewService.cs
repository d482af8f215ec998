/*
 * The posts go to the home-page host as form-encoded bodies. Those made through PostText turn a
 * null result or any status other than OK into null. The kline forms run on a thread-pool task and
 * return the text wrapped with the caller's RequestId, so a caller that fired several requests can
 * match each answer to its request. GetRealTimeLimitData instead goes through BeginPost with a
 * typed response, and GetInformationMineKline builds a GET URL by hand.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Net;
using System.Threading.Tasks;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// K-line and intraday quotes of the daily limit review, from the home-page HTTP server, as
    /// raw JSON text (null when the call failed). The wrapped forms hand back the request id.
    /// </summary>
    internal sealed class HttpDailyLimitReviewService : HttpPostServiceBase, IHttpDailyLimitReviewService
    {
        private const string FormContentType = "application/x-www-form-urlencoded";

        private static string BaseUrl
        {
            get { return ServerConfigHandler.Instance.DefaultHttpIndexServer; }
        }

        private string PostText(string path, string body)
        {
            HttpResult result = PostRaw(BaseUrl, path, body, FormContentType, WaitHandleTimeout);
            return result != null && result.StatusCode == HttpStatusCode.OK ? result.Html : null;
        }

        public void PostDailyLimitReviewKline(BaseRequestModel<string> stockCode, Action<BaseRequestModel<string>> callBack = null)
        {
            Task.Run(() =>
            {
                var text = PostText(HttpServantNameConst.DAILY_LIMIT_REVIEW_KLINE, "stockCode=" + stockCode?.Content);
                // A null stockCode posts an empty stockCode value and tags the answer with
                // RequestId -1.
                callBack?.Invoke(new BaseRequestModel<string>(text, stockCode?.RequestId ?? -1));
            });
        }

        public void PostDailyLimitReviewTrendAsync(string stockCode, Action<string> callBack = null)
        {
            // The same post as the blocking trend call, run on a thread-pool task; the callback
            // receives the text or null.
            Task.Run(() => callBack?.Invoke(PostDailyLimitReviewTrend(stockCode)));
        }

        public string PostDailyLimitReviewTrend(string stockCode)
        {
            return PostText(HttpServantNameConst.DAILY_LIMIT_REVIEW_TREND, "stockCode=" + stockCode);
        }

        public void GetRealTimeLimitData(string stockCode, Action<HttpResponseSingleData<RealTimeLimitData>> callBack = null)
        {
            BeginPost(BaseUrl, HttpServantNameConst.GETREALTIMELIMITDATA, "stockCode=" + stockCode, callBack, FormContentType);
        }

        public void PostInformationMineKline(BaseRequestModel<string> stockCode, string startDate, string endDate, Action<BaseRequestModel<string>> callBack = null)
        {
            Task.Run(() =>
            {
                // For example, code X with dates a and b gives stockCode=X&startDate=a&endDate=b,
                // with the values sent as given.
                var body = string.Format("stockCode={0}&startDate={1}&endDate={2}", stockCode?.Content, startDate, endDate);
                var text = PostText(HttpServantNameConst.INFORMATION_MINE_KLINE, body);
                callBack?.Invoke(new BaseRequestModel<string>(text, stockCode?.RequestId ?? -1));
            });
        }

        public string GetInformationMineKline(string stockCode, string startDate, string endDate)
        {
            // Unlike the posts, this is a GET. A trailing slash is trimmed from the host before
            // the path is added, so the URL has a single separator: host h/ and path p give
            // h/p?stockCode=...
            var url = string.Format("{0}/{1}?stockCode={2}&startDate={3}&endDate={4}", Host(BaseUrl).TrimEnd('/'),
                HttpServantNameConst.INFORMATION_MINE_KLINE, stockCode, startDate, endDate);
            HttpResult result = HttpHandler.Get(url, WaitHandleTimeout);
            return result != null && result.StatusCode == HttpStatusCode.OK ? result.Html : null;
        }
    }
}
