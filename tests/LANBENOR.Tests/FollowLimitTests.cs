using System.Linq;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Modules.Discovery;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// The call auction's "Follow Limit" tab over the market stand-in's limitup/followpushes.csv.
    /// </summary>
    [Collection("DataCenter")]
    public class FollowLimitTests
    {
        public FollowLimitTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
        }

        /// <summary>
        /// The grid: one row per limit-up stock of the newest day with its latest follower (as the strategy
        /// builds its rows from the reply); the push list: the pushes up to a minute, the latest first, with
        /// the follower's profit since the push.
        /// </summary>
        [Fact]
        public void FollowLimit_GridRowsPairLimitStockWithFollower_RecordsCarryFollowProfit()
        {
            var service = DataCenterContext.Get<IStockLimitService>();
            var pool = service.GetTopRelateStockSync(new TopRelateStockReq());

            Assert.Equal(0, pool.ErrorCode);
            var rows = pool.SubRspPackData.TopRelateStockList.Select(p => new TopRelateStockModel(p, null))
                .Where(m => m.MarketCode == "SH" || m.MarketCode == "SZ").ToDictionary(m => m.SecCode);
            Assert.Equal(new[] { "0001000858", "0001002460", "0001300750" }, rows.Keys.OrderBy(k => k).ToArray());
            var catl = rows["0001300750"];
            Assert.Equal("0001002460", catl.RelateSecCode);
            Assert.Equal(2, catl.Continue);
            Assert.Equal(2.04f, catl.PushRise, 2);
            Assert.Equal(10f, catl.Rise, 2);
            Assert.Equal("12月14日 09:45:00", catl.PushTimeStr);

            var records = service.GetPushRecordMinute(new PushRecordMinuteReq { iMaxMinute = 1000, iRows = 200 });

            Assert.Equal(0, records.ErrorCode);
            var record = Assert.Single(records.Data.vRecord);
            Assert.Equal("0001300750", record.vRelateInfos[0].SecCode);
            var profit = CalFollowLimitStrategy.ConvertToTopList(record.vRelateInfos);
            Assert.Equal("2026-12-14", profit[0].TradeDate);
            Assert.Equal(7.8f, profit[0].Profit[0].F, 2);
        }
    }
}
