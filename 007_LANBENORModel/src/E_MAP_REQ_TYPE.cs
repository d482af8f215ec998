/*
 * Request kinds for the per-stock service, backed by int and numbered 0 to 4.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// 个股服务的请求类型
    /// </summary>
    public enum E_MAP_REQ_TYPE : int
    {
        E_TYPE_QUOTE = 0,
        E_TYPE_TURNOVER = 1,		// 换手率
        E_TYPE_MARKET_VALUE = 2,
        E_TYPE_FUND = 3,
        E_TYPE_NET_PROFIT = 4,		// 净利润
    }
}
