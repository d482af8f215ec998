/*
 * Builds query strings for the limit-up and related stock pools and sends each through the base
 * class's BeginGetHttp to the address taken from MockApiUrl. PoolParam gives the shared date,
 * sortColumn and isAsc part. LimitUpParam and GetLimitUpAnalyse append their own flags to it, and
 * Flag renders every boolean. The public methods differ only in their servant constant and
 * parameter string. All but one hand the result to an optional callback.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Limit-up assistant pools and the limit-up analysis, by date, from the market data server.
    /// Each list is sorted by sortColumn in the direction isAsc gives.
    /// </summary>
    internal sealed class HttpMarketAssistantService : HttpPostServiceBase, IHttpMarketAssistantService
    {
        /// <summary>
        /// This is read on every call, so a changed MockApiUrl takes effect on the next request.
        /// The setting is passed through Host before use.
        /// </summary>
        private static string BaseUrl
        {
            get { return Host(ServerConfigHandler.Instance.MockApiUrl); }
        }

        /// <summary>
        /// Lowercase literals are written here because bool.ToString would give True and False.
        /// </summary>
        private static string Flag(bool value)
        {
            return value ? "true" : "false";
        }

        /// <summary>
        /// Example: date d, sortColumn price and isAsc true give
        /// date=d&amp;sortColumn=price&amp;isAsc=true. Values are inserted exactly as given.
        /// </summary>
        private static string PoolParam(string date, string sortColumn, bool isAsc)
        {
            return string.Format("date={0}&sortColumn={1}&isAsc={2}", date, sortColumn, Flag(isAsc));
        }

        /// <summary>
        /// Adds filterNewStock after the pool part, so the example above becomes
        /// ...&amp;isAsc=true&amp;filterNewStock=false.
        /// </summary>
        private static string LimitUpParam(string date, string sortColumn, bool filterNewStock, bool isAsc)
        {
            return PoolParam(date, sortColumn, isAsc) + "&filterNewStock=" + Flag(filterNewStock);
        }

        /// <summary>
        /// A call with four arguments binds to the overload below, because C# prefers the candidate
        /// with no omitted optional parameter. This form is chosen only when a callback, even null,
        /// is passed.
        /// </summary>
        public void GetLimitUpList(string date, string sortColumn, bool filterNewStock, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null)
        {
            BeginGetHttp<OldMarketAssistantModel>(HttpServantNameConst.LIMITUPLIST, LimitUpParam(date, sortColumn, filterNewStock, isAsc), callBack, baseUrl: BaseUrl);
        }

        /// <summary>
        /// Returns the response object that BeginGetHttp gives, instead of passing it to a
        /// callback.
        /// </summary>
        public HttpResponse<OldMarketAssistantModel> GetLimitUpList(string date, string sortColumn, bool filterNewStock, bool isAsc)
        {
            return BeginGetHttp<OldMarketAssistantModel>(HttpServantNameConst.LIMITUPLIST, LimitUpParam(date, sortColumn, filterNewStock, isAsc), baseUrl: BaseUrl);
        }

        /// <summary>
        /// This method and the pool methods after it share PoolParam and differ only in the servant
        /// constant.
        /// </summary>
        public void GetStrongStockPoolList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null)
        {
            BeginGetHttp<OldMarketAssistantModel>(HttpServantNameConst.STRONGSTOCKPOOLLIST, PoolParam(date, sortColumn, isAsc), callBack, baseUrl: BaseUrl);
        }

        public void GetBreakBoardPoolList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null)
        {
            BeginGetHttp<OldMarketAssistantModel>(HttpServantNameConst.BREAKBOARDPOOLLIST, PoolParam(date, sortColumn, isAsc), callBack, baseUrl: BaseUrl);
        }

        public void GetSoonLimitUpList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null)
        {
            BeginGetHttp<OldMarketAssistantModel>(HttpServantNameConst.SOONLIMITUPLIST, PoolParam(date, sortColumn, isAsc), callBack, baseUrl: BaseUrl);
        }

        public void GetSoonHistoryHighList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null)
        {
            BeginGetHttp<OldMarketAssistantModel>(HttpServantNameConst.SOONHISTORYHIGHLIST, PoolParam(date, sortColumn, isAsc), callBack, baseUrl: BaseUrl);
        }

        public void GetTodayResumptionList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null)
        {
            BeginGetHttp<OldMarketAssistantModel>(HttpServantNameConst.TODAYRESUMPTIONLIST, PoolParam(date, sortColumn, isAsc), callBack, baseUrl: BaseUrl);
        }

        public void GetYtdOpenBoardList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null)
        {
            BeginGetHttp<OldMarketAssistantModel>(HttpServantNameConst.YTDOPENBOARDLIST, PoolParam(date, sortColumn, isAsc), callBack, baseUrl: BaseUrl);
        }

        public void GetRecentOpenBoardList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null)
        {
            BeginGetHttp<OldMarketAssistantModel>(HttpServantNameConst.RECENTOPENBOARDLIST, PoolParam(date, sortColumn, isAsc), callBack, baseUrl: BaseUrl);
        }

        public void GetLimitUpAnalyse(MarketAssistantType stockPollType, string date, string sortColumn, bool isAsc, bool excludeStStock, bool excludeNewStock, int historyDays, int limitUpNum,
            bool excludeCybStock, bool excludeKcbStock, Action<MarketAssistantRoot> callBack = null)
        {
            // stockPollType is sent as its integer value, with the pool part second. For example,
            // a type of value 2 gives
            // stockPollType=2&date=d&sortColumn=price&isAsc=true&excludeStStock=false&...
            // historyDays and limitUpNum are written as plain integers.
            var param = string.Format("stockPollType={0}&{1}&excludeStStock={2}&excludeNewStock={3}&historyDays={4}&limitUpNum={5}&excludeCybStock={6}&excludeKcbStock={7}",
                (int)stockPollType, PoolParam(date, sortColumn, isAsc), Flag(excludeStStock), Flag(excludeNewStock), historyDays, limitUpNum, Flag(excludeCybStock), Flag(excludeKcbStock));
            // The answer is read as MarketAssistantRoot, not the OldMarketAssistantModel that the
            // pool lists use.
            BeginGetHttp<MarketAssistantRoot>(HttpServantNameConst.LIMITUPANALYSE, param, callBack, baseUrl: BaseUrl);
        }
    }
}
