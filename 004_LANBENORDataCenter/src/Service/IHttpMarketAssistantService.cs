using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Limit-up and stock pool lists by date. Each query sorts by sortColumn and uses isAsc to pick
    /// the direction.
    /// </summary>
    public interface IHttpMarketAssistantService
    {
        /// <summary>
        /// 查询涨停原因
        /// </summary>
        void GetLimitUpList(string date, string sortColumn, bool filterNewStock, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null);

        /// <summary>
        /// 查询涨停原因
        /// </summary>
        /// <returns></returns>
        HttpResponse<OldMarketAssistantModel> GetLimitUpList(string date, string sortColumn, bool filterNewStock, bool isAsc);

        /// <summary>
        /// 查询强势股池
        /// </summary>
        void GetStrongStockPoolList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null);

        /// <summary>
        /// 查询炸板股池
        /// </summary>
        void GetBreakBoardPoolList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null);

        /// <summary>
        /// 查询次新股池
        /// </summary>
        void GetSoonLimitUpList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null);

        /// <summary>
        /// 查询最近新高【注意，这里是次新高】
        /// </summary>
        void GetSoonHistoryHighList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null);

        /// <summary>
        /// 查询最近复牌
        /// </summary>
        void GetTodayResumptionList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null);

        /// <summary>
        /// 查询年初至今开板次数
        /// </summary>
        void GetYtdOpenBoardList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null);

        /// <summary>
        /// 成交额最大1000只
        /// </summary>
        void GetRecentOpenBoardList(string date, string sortColumn, bool isAsc, Action<HttpResponse<OldMarketAssistantModel>> callBack = null);

        /// <summary>
        /// 查询涨停分析
        /// </summary>
        /// <param name="stockPollType">0 涨停股池，1 强势股池，2 炸板股池，3 次新股池，4 次新高股池，5 今日复牌，6 年初至今开板股，7 最近开板股，101 量比异动股池</param>
        /// <param name="date"></param>
        /// <param name="sortColumn"></param>
        /// <param name="isAsc"></param>
        /// <param name="excludeStStock">剔除ST股票,默认为过滤false</param>
        /// <param name="excludeNewStock">剔除新股,默认为过滤true</param>
        /// <param name="historyDays">几天实际涨停</param>
        /// <param name="limitUpNum">大于等于x个涨停</param>
        /// <param name="excludeCybStock">剔除创业板新股</param>
        /// <param name="excludeKcbStock">剔除科创板新股</param>
        /// <param name="callBack"></param>
        void GetLimitUpAnalyse(MarketAssistantType stockPollType, string date, string sortColumn, bool isAsc, bool excludeStStock, bool excludeNewStock, int historyDays, int limitUpNum,
            bool excludeCybStock, bool excludeKcbStock, Action<MarketAssistantRoot> callBack = null);
    }
}
