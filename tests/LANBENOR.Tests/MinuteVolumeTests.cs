// An intraday minute keeps its volume through several pushes, and the shipped VOL text
// computes its averages.
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.ChartControls;
using LANBENOR.DataCenter;
using LANBENOR.FormulaEngine;
using LANBENOR.Model;
using LANBENOR.Utility;
using Xunit;
using ChartFormulas = LANBENOR.ChartControls.FormulaEngine;

namespace LANBENOR.Tests
{
    [Collection("DataCenter")]
    public class MinuteVolumeTests : IDisposable
    {
        private const string Moutai = "0101600519";
        private const string SecCode = "0001600000";

        private readonly IDataCache _previous = ContainerContext.IsRegistered<IDataCache>(null) ? ContainerContext.Get<IDataCache>(null) : null;

        public MinuteVolumeTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
        }

        public void Dispose()
        {
            if (_previous != null)
                ContainerContext.RegisterInstance(_previous);
        }

        /// <summary>
        /// Three pushes in the 10:00 minute (kept as 10:01): the minute's volume is the last running total
        /// less the total of the minute before it (the trend file's 9:32, 2,600 lots).
        /// </summary>
        [Fact]
        public void Pushes_in_one_minute_leave_it_the_last_total_less_the_previous_minutes()
        {
            var loader = new TrendChartDataLoader(Moutai, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY, E_RESTORATION_TYPE.None);
            Assert.Equal(2600, loader.LoadData().Last().TotalVolumn);

            var pushes = new[] { 23556L, 23600L, 23700L }.Select((total, i) => new SecQuote
            {
                sDtSecCode = Moutai, stOtherData = new OtherData(), fNow = 1510f, fAverageprice = 1506f, fAmout = total * 150600f,
                lVolume = total, iTime = DateTimeUtil.GetTimeStamp(DateTime.Today.AddHours(10).AddSeconds(10 + 20 * i)),
            });
            foreach (var push in pushes)
                loader.HandleQuote(push);

            var minute = loader.Data.Single(m => m.Date == DateTime.Today.AddHours(10).AddMinutes(1));
            Assert.Equal(23700 - 2600, minute.Volumn);
        }

        /// <summary>The VOL text as the indicator file ships it, run by the formula engine: MA1 is the M1-bar average volume.</summary>
        [Fact]
        public void Shipped_VOL_text_computes_its_average_volume()
        {
            var shipped = Singleton<DefaultIndexConfigHandler>.Instance.GetIndexInfo("VOL");
            var day = new DateTime(2024, 1, 2);
            var bars = Enumerable.Range(0, 6).Select(i => new StockItem { Date = day.AddDays(i), Open = 10, High = 11, Low = 9, Close = 10, Value = 10, Volumn = 1000 + 100 * i }).ToList();
            ContainerContext.RegisterInstance<IDataCache>(new FormulaTests.FakeDataCache(bars, SecCode));
            var info = new IndexInfo { IndexName = "VOLTEXT", Content = shipped.Content, ImplementIndexType = IndexType.Custom, IndexPeriod = E_K_LINE_TYPE.Day, Params = shipped.Params };
            var group = ChartFormulas.CalcIndexFormula(SecCode, E_K_LINE_TYPE.Day, info, info.Params, new Dictionary<IndexDataType, object> { { IndexDataType.StockItems, bars } }, bars.Count);

            // M1 = 5: (1100 + 1200 + 1300 + 1400 + 1500) / 5 on the last bar.
            Assert.Equal(1300.0, group.Lines.Single(l => l.LineName == "MA1").StockItems[5].Value, 3);
        }
    }
}
