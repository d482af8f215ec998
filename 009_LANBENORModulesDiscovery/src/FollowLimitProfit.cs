/*
 * Holds the follow-up profit of one stock from one push: the push date and a list of per-day
 * profit points.
 */
using System.Collections.Generic;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 一只个股一次推送的跟涨收益：推送日与其后各交易日的收益
    /// </summary>
    public class FollowLimitProfit
    {
        public string SecCode { get; set; }

        /// <summary>推送日 yyyy-MM-dd</summary>
        public string TradeDate { get; set; }

        public List<ProfitPoint> Profit { get; set; }
    }
}
