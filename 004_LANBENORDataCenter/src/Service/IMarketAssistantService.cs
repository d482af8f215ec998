using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// 市场助手服务
    /// </summary>
    public interface IMarketAssistantService
    {
        /// <summary>
        /// 获取涨跌停看板数据(异步)
        /// </summary>
        /// <param name="Date">日期</param>
        /// <param name="FilterST">过滤ST股票 1:过滤 2:不过滤</param>
        /// <param name="FilterNewStock">过滤新股 1:过滤 2:不过滤</param>
        /// <param name="callBack">回调</param>
        /// <returns></returns>
        void GetLimitSummaryAsync(string Date, int FilterST = 1, int FilterNewStock = 1, Action<Response<LimitSummaryRsp>> callBack = null);

        /// <summary>
        /// 获取涨跌停看板数据(同步)
        /// </summary>
        /// <param name="Date">日期</param>
        /// <param name="FilterST">过滤ST股票 1:过滤 2:不过滤</param>
        /// <param name="FilterNewStock">过滤新股 1:过滤 2:不过滤</param>
        /// <returns></returns>
        Response<LimitSummaryRsp> GetLimitSummary(string Date, int FilterST = 1, int FilterNewStock = 1);
    }
}
