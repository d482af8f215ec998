/*
 * Decides whether a product counts as the user's own stock.
 */
using LANBENOR.DataCenter;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 产品与自选股的关系
    /// </summary>
    public static class MoreProductLogic
    {
        /// <summary>
        /// 该产品是否属于“我的股票”：用户已持有该产品且有自选股
        /// </summary>
        public static bool isMyStock(string productId, int selfStockCount)
        {
            // IsAllowed isn't called when the count is zero or less.
            return selfStockCount > 0 && DataCenterContext.IsAllowed(productId);
        }
    }
}
