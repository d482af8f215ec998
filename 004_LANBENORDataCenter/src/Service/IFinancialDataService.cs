using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Financial data queries. All are blocking and return the response directly.
    /// </summary>
    public interface IFinancialDataService
    {
        /// <summary>
        /// 查询个股财务指标
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<CodeFinancialRsp> GetCodeFinancialItem(CodeFinancialReq req);

        /// <summary>
        /// 查询全市场财务指标
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<MarketFinancialRsp> GetMarketFinancial(MarketFinancialReq req);

        /// <summary>
        /// 查询个股历史派息情况
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<CodeDividendInfoRsp> GetCodeDividendInfo(CodeDividendInfoReq req);

        /// <summary>
        /// 查询全市场最新派息情况
        /// </summary>
        /// <param name="req">请求信息</param>
        /// <returns>响应信息</returns>
        Response<MarketDividendInfoRsp> GetMarketDividendInfo(MarketDividendInfoReq req);
    }
}
