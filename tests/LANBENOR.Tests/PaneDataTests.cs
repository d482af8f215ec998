using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.FormulaEngine;
using LANBENOR.Model;
using LANBENOR.Utility;
using Xunit;
using ChartFormulas = LANBENOR.ChartControls.FormulaEngine;

namespace LANBENOR.Tests
{
    /// <summary>
    /// The stock page's panes over the market stand-in's Moutai day bars (whole copies of the bars, formulas from their
    /// first bar: IndicatorTests' MACD), formula errors, and numbers in 万/亿.
    /// </summary>
    [Collection("DataCenter")]
    public class PaneDataTests : IDisposable
    {
        private const string Moutai = "0101600519";

        private readonly IDataCache _previous = ContainerContext.IsRegistered<IDataCache>(null) ? ContainerContext.Get<IDataCache>(null) : null;

        public PaneDataTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
        }

        public void Dispose()
        {
            if (_previous != null)
                ContainerContext.RegisterInstance(_previous);
        }

        // The formula engine empties the list its data cache hands it: a fresh copy per run.
        private static List<StockItem> MoutaiDays() =>
            ChartDataHandler.GetDataLoader(Moutai, E_K_LINE_TYPE.E_K_LINE_TYPE_DAY, E_RESTORATION_TYPE.None).LoadData(100).Take(5).Select(b => b.Clone()).ToList();

        private static ChartLineGroup Pane(IndexInfo info, List<StockItem> bars) =>
            ChartFormulas.CalcIndexFormula(Moutai, E_K_LINE_TYPE.Day, info, info.Params, new Dictionary<IndexDataType, object> { { IndexDataType.StockItems, bars } }, bars.Count);

        private static Response<ChartLineGroup> Run(string name, string content)
        {
            ContainerContext.RegisterInstance<IDataCache>(new FormulaTests.FakeDataCache(MoutaiDays(), Moutai));
            var info = new IndexInfo { IndexName = name, Content = content, IndexPeriod = E_K_LINE_TYPE.Day, Params = new List<IndexParam>() };
            return Singleton<FormulaFactory>.Instance.GetFormulaParser(Moutai, info).Execute(info, E_K_LINE_TYPE.Day);
        }

        [Fact]
        public void Pane_copies_of_the_bars_keep_date_close_and_volume()
        {
            var bars = MoutaiDays();
            // The copies BaseIndexWrapper builds a pane from; its VOL bars read their Volumn.
            var copies = bars.DeepCopyList();
            Assert.Equal(bars.Select(b => (b.Date, b.Close, b.Volumn)), copies.Select(c => (c.Date, c.Close, c.Volumn)));

            // The VOL pane's lines are aligned onto the copies by date.
            var vol = Pane(Singleton<DefaultIndexConfigHandler>.Instance.GetIndexInfo("VOL"), bars).Lines.Single(l => l.LineName == "VOLUME");
            var aligned = ChartFormulas.ComputeReult(copies, E_K_LINE_TYPE.Day, vol, null, E_MULTI_DAY_TIME._1Day);
            Assert.Equal(bars.Select(b => b.Volumn), aligned.Select(a => a.Value));
        }

        [Fact]
        public void Statement_ending_in_a_string_is_an_error_while_draw_text_draws()
        {
            var text = Run("STR1", "'ABC';");
            Assert.NotEqual(0, text.ErrorCode);
            Assert.StartsWith(FormulaConst.ExpCannotEndWithString, text.ErrorMsg);

            var draw = Run("STR2", "DRAWTEXT(C>O,L,'UP');");
            Assert.True(draw.ErrorCode == 0, draw.ErrorMsg);
            Assert.Equal("UP", Assert.Single(draw.Data.Lines).FDrawExtraData["Middle"][0].FDrawContent);
        }

        [Fact]
        public void Units_follow_the_whole_digits()
        {
            // As the stock-selection grid shows a price and a volume.
            Assert.Equal("141.75", 141.75.ConvertToChineseUnitNumberEx(false, false, true, 2));
            Assert.Equal("881.23万", 8812300.0.ConvertToChineseUnitNumberEx(false, false, true, 2));
        }
    }
}
