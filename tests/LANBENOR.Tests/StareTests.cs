using System.Collections.Generic;
using System.Linq;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// The stare module (015): the limit-up monitoring's alert handler over the market stand-in, and the
    /// market assistant's grid strategy.
    /// </summary>
    [Collection("DataCenter")]
    public class StareTests
    {
        public StareTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
        }

        [Fact]
        public void LimitUpMonitor_PreItems_LimitAlertsOfTheMonitorFileOldestFirstWithoutStarBoard()
        {
            // The four limit alert types the limit-up chart (DailyLimitStareChart) asks its handler for.
            var types = new List<int>
            {
                (int)E_MONITOR_TYPE.E_MONITOR_SEAL_UPLIMIT, (int)E_MONITOR_TYPE.E_MONITOR_OPEN_UPLIMIT,
                (int)E_MONITOR_TYPE.E_MONITOR_SEAL_DOWNLIMIT, (int)E_MONITOR_TYPE.E_MONITOR_OPEN_DOWNLIMIT,
            };
            var handler = ShortWizardCore.Instance.GetShortWizardDataHandler(nameof(StareTests), QuoteLevel.Level1, types);
            handler.IntradaySetttingConfig.FilterKCB = true;

            var items = handler.GetPreItems();

            // The large buy (type 1) is not asked for; the STAR board stock (688981) is filtered out.
            Assert.Equal(new[] { "0101600519", "0001000858", "0001000858" }, items.Select(i => i.sDtSecCode).ToArray());
            Assert.Equal(new[] { 11, 11, 12 }, items.Select(i => i.eMonitorType).ToArray());
            Assert.Equal(new[] { 93512000, 100205000, 103000000 }, items.Select(i => i.iTime).ToArray());
        }

        [Fact]
        public void AssistantStrategy_HidesStarChiNextAndStAndOrdersBySortColumn()
        {
            var strategy = new AssistantProbe
            {
                Type = MarketAssistantType.AssistantChange,
                FilterKCStock = true,
                IsFilterCYBStock = true,
                IsFilterSTStock = true,
                Sortcolumn = nameof(Row.Change),
            };
            var rows = new List<IStock>
            {
                new Row("0101600519", "贵州茅台", 0.68), new Row("0107688981", "中芯国际", 3.20),
                new Row("0001300750", "宁德时代", 2.50), new Row("0101600654", "ST中安", 4.99),
                new Row("0001000858", "五粮液", 1.18),
            };
            List<IStock> shown = null;
            strategy.LoadDataCompleted += (type, list) => shown = list;

            strategy.UpdateSortDataSource(rows.Where(r => !strategy.Hides(r)).ToList());

            Assert.Equal(new[] { "0001000858", "0101600519" }, shown.Select(s => s.SecCode).ToArray());
            Assert.Equal(shown, strategy.DataSource.ToList());
        }

        /// <summary>The strategy with its filter rule callable (the grid calls it inside LoadStockList, a WPF path).</summary>
        private sealed class AssistantProbe : MarketAssistantSortStrategy
        {
            public bool Hides(IStock stock) => IsFiltered(stock);
        }

        private sealed class Row : IStock
        {
            public int PickUpGroupID { get; set; }
            public int PickUpGroupID1 { get; set; }
            public string ReasonEvent { get; set; }

            public Row(string code, string name, double change)
            {
                SecCode = code;
                StockName = name;
                Change = change;
            }

            public string SecCode { get; set; }

            public string StockName { get; set; }

            public double Change { get; }
        }
    }
}
