/*
 * The current user's self-selected stocks, without deleted ones.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 当前用户的自选股（未删除的）
    /// </summary>
    public static class StockCache
    {
        /// <summary>
        /// Recomputed on every read from the base data, so each access returns a new list; missing
        /// data gives an empty list.
        /// </summary>
        public static List<ProSecInfo> StockInfoCache =>
            DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vProSecInfo?.Where(x => !x.isDel).ToList() ?? new List<ProSecInfo>();
    }
}
