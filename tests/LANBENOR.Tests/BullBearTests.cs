using System.Linq;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// The bull/bear signal panel's calls (calendar, then each tab's list) over the market stand-in's bullbear/.
    /// </summary>
    [Collection("DataCenter")]
    public class BullBearTests
    {
        public BullBearTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
        }

        /// <summary>
        /// As the panel asks: the first tab's calendar (iType 0) gives its signal days, its last day's list
        /// (type 1, sort field 1) the signals with quote prices and the profit since the chosen price; the
        /// monitor tab's list the monitored stocks with their reasons.
        /// </summary>
        [Fact]
        public void BullBear_PanelCalendarAndLists_ComeFromTheData()
        {
            var service = DataCenterContext.Get<IBullBearService>();
            var calendar = service.GetBullBearPolicyCalendar(new BullBearPolicyCalendarReq { iType = 0 });
            Assert.Equal(new[] { 20261209, 20261211 }, calendar.Data.vDate);

            var list = service.GetBullBearPolicyList(new BullBearPolicyListReq { iDate = calendar.Data.vDate.Last(), iType = 1, stSortAttr = new BullBearSortAttr { iSortField = 1 } });
            Assert.Equal(new[] { "0001000858", "0101600519" }, list.Data.vBullBearPolicySignal.Select(s => s.sSecCode));
            var wly = list.Data.vBullBearPolicySignal[0];
            Assert.Equal(("五粮液", 141.75f, 140.10f, 3), (wly.sSecName, wly.fNow, wly.fPrevClose, wly.iHoldDays));
            Assert.Equal((141.75f - 138.20f) / 138.20f * 100, wly.fProfitRatio, 3);
            Assert.NotEqual(0, service.GetBullBearPolicyList(new BullBearPolicyListReq { iDate = 20261210, iType = 1 }).ErrorCode);

            var monitor = service.GetBullBearMonitorList(new BullBearMonitorListReq()).Data.vBullBearMonitor;
            var row = new MUnivereSignal();
            row.SetData(monitor.Single(m => m.sSecCode == "0001000858"));
            Assert.Equal(("五粮液", "10:30", "买入+卖出"), (row.StockName, row.Time, row.Reason));
        }
    }
}
