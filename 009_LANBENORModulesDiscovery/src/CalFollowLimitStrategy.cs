using LANBENOR.Model;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// 跟涨推送记录的计算：推送后的收益，以及打板原因卡片与状态图所用的关联信息
    /// </summary>
    public static class CalFollowLimitStrategy
    {
        /// <summary>
        /// The follow profit of each pushed stock that has a push price and closes after the push: one
        /// point per trading day, (close - push price) / push price in %; the newest push first.
        /// </summary>
        public static List<FollowLimitProfit> ConvertToTopList(List<RelatePushInfo> vRelateInfos)
        {
            return (vRelateInfos ?? new List<RelatePushInfo>())
                .Where(x => x != null && x.fPushPrice > 0 && x.vClose != null && x.vClose.Count > 0)
                .OrderByDescending(x => x.PushDate).ThenByDescending(x => x.PushTime)
                .Select(x => new FollowLimitProfit
                {
                    SecCode = x.SecCode,
                    TradeDate = x.PushDate.ToString("0000-00-00"),
                    Profit = x.vClose.Select((close, i) => new ProfitPoint { Day = i + 1, F = (close - x.fPushPrice) / x.fPushPrice * 100f }).ToList(),
                }).ToList();
        }

        /// <summary>
        /// The push records as related infos: code, name, push date and time, the reason kinds, the last
        /// close after the push as price and its profit over the push price as rise; the newest first.
        /// </summary>
        public static List<LimitRelateInfo> ConvertLimitRelateInfo(List<RelatePushInfo> vRelateInfos)
        {
            return (vRelateInfos ?? new List<RelatePushInfo>())
                .Where(x => x != null)
                .OrderByDescending(x => x.PushDate).ThenByDescending(x => x.PushTime)
                .Select(x =>
                {
                    float last = x.vClose != null && x.vClose.Count > 0 ? x.vClose[x.vClose.Count - 1] : 0f;
                    return new LimitRelateInfo
                    {
                        sDtSecCode = x.SecCode,
                        sSecName = x.StockName,
                        PushDate = x.PushDate,
                        PushTime = x.PushTime,
                        LimitReason = x.LimitReason,
                        LimitUpReason = x.LimitUpReason,
                        vConcept = x.ConceptInfo?.Select(c => c.ConName).ToList(),
                        fNow = last,
                        fRise = x.fPushPrice > 0 && last > 0 ? (last - x.fPushPrice) / x.fPushPrice * 100f : 0f,
                    };
                }).ToList();
        }
    }
}
