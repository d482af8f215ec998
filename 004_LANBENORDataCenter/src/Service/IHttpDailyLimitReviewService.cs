/*
 * Declares limit-up review queries for a stock: K-line and time-share trend data, real-time
 * limit-up detail, and K-line data for a date range. The trend and range K-line data come in
 * pairs, a callback form and a synchronous form that returns a string. The two K-line callback
 * methods take a BaseRequestModel<string> wrapper and hand one back, while the trend, real-time
 * and synchronous range methods take the raw stock code.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpDailyLimitReviewService
    {
        /// <summary>
        /// 查询股票K线行情信息
        /// </summary>
        void PostDailyLimitReviewKline(BaseRequestModel<string> stockCode, Action<BaseRequestModel<string>> callBack = null);

        /// <summary>
        /// 查询股票当天分时行情信息
        /// </summary>
        void PostDailyLimitReviewTrendAsync(string stockCode, Action<string> callBack = null);

        /// <summary>
        /// 查询股票当天分时行情信息
        /// </summary>
        string PostDailyLimitReviewTrend(string stockCode);

        /// <summary>
        /// 个股实时涨停情况（涨停原因、封板时间、相关股）
        /// </summary>
        void GetRealTimeLimitData(string stockCode, Action<HttpResponseSingleData<RealTimeLimitData>> callBack = null);

        /// <summary>
        /// 查询股票指定时段K线行情信息
        /// </summary>
        void PostInformationMineKline(BaseRequestModel<string> stockCode, string startDate, string endDate, Action<BaseRequestModel<string>> callBack = null);

        /// <summary>
        /// 查询股票指定时段K线行情信息
        /// </summary>
        string GetInformationMineKline(string stockCode, string startDate, string endDate);
    }
}
