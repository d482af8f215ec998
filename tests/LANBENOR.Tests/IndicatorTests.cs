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
    /// <summary>
    /// Indicators as the K-line chart's panes compute them (ChartPanel: bars under StockItems, then
    /// FormulaEngine.CalcIndexFormula), and the formula faults found on that path.
    /// </summary>
    [Collection("DataCenter")]
    public class IndicatorTests : IDisposable
    {
        private const string SecCode = "0001600000";

        private static readonly double[] Closes = { 10, 11, 12, 13, 12, 14, 15, 13 };
        private static readonly double[] Opens = { 9, 12, 11, 12, 13, 13, 14, 14 };

        private readonly IDataCache _previous = ContainerContext.IsRegistered<IDataCache>(null) ? ContainerContext.Get<IDataCache>(null) : null;

        public void Dispose()
        {
            if (_previous != null)
                ContainerContext.RegisterInstance(_previous);
        }

        private static List<StockItem> Bars()
        {
            var start = new DateTime(2024, 1, 2);
            return Closes.Select((c, i) => new StockItem
            {
                Date = start.AddDays(i), Open = Opens[i], High = Math.Max(Opens[i], c) + 0.5, Low = Math.Min(Opens[i], c) - 0.5,
                Close = c, Value = c, Volumn = 1000 + 100 * i
            }).ToList();
        }

        // A custom formula run the way a pane runs it: the bars under StockItems, the parser reading the same bars from the data cache.
        private static ChartLineGroup RunCustom(string name, string content)
        {
            var bars = Bars();
            ContainerContext.RegisterInstance<IDataCache>(new FormulaTests.FakeDataCache(bars, SecCode));
            var info = new IndexInfo { IndexName = name, Content = content, ImplementIndexType = IndexType.Custom, IndexPeriod = E_K_LINE_TYPE.Day, Params = new List<IndexParam>() };
            var data = new Dictionary<IndexDataType, object> { { IndexDataType.StockItems, bars } };
            return ChartFormulas.CalcIndexFormula(SecCode, E_K_LINE_TYPE.Day, info, info.Params, data, bars.Count);
        }

        private static double[] Values(ChartLine line) => line.StockItems.Select(s => s.Value).ToArray();

        private static ChartLine Line(ChartLineGroup group, string name) => group.Lines.Single(l => l.LineName == name);

        [Fact]
        public void Pane_computes_the_shipped_KDJ_from_the_bars_as_the_chart_keys_them()
        {
            // The pane's indicator as KLineChart takes it from the indicator file, the bars under the key ChartPanel uses.
            var info = Singleton<DefaultIndexConfigHandler>.Instance.GetIndexInfo("KDJ");
            var bars = Bars();
            var data = new Dictionary<IndexDataType, object> { { IndexDataType.StockItems, bars } };
            var group = ChartFormulas.CalcIndexFormula(SecCode, E_K_LINE_TYPE.Day, info, info.Params, data, bars.Count);

            // KDJ(9,3,3). Bar 0: H 10.5, L 8.5, C 10, RSV 75 starts K = D = 75, J = 3K - 2D = 75.
            // Bar 1: HHV 12.5, LLV 8.5, C 11, RSV 62.5: K = (62.5 + 2*75)/3, D = (K + 2*75)/3.
            Assert.Equal(75.0, Line(group, "K").StockItems[0].Value, 3);
            Assert.Equal(75.0, Line(group, "D").StockItems[0].Value, 3);
            double k1 = (62.5 + 2 * 75) / 3, d1 = (k1 + 2 * 75) / 3;
            Assert.Equal(k1, Line(group, "K").StockItems[1].Value, 3);
            Assert.Equal(d1, Line(group, "D").StockItems[1].Value, 3);
            Assert.Equal(3 * k1 - 2 * d1, Line(group, "J").StockItems[1].Value, 3);
        }

        [Fact]
        public void Pane_finds_the_shipped_MACD_histogram_by_its_line_type()
        {
            var info = Singleton<DefaultIndexConfigHandler>.Instance.GetIndexInfo("MACD");
            var bars = Bars();
            var data = new Dictionary<IndexDataType, object> { { IndexDataType.StockItems, bars } };
            var group = ChartFormulas.CalcIndexFormula(SecCode, E_K_LINE_TYPE.Day, info, info.Params, data, bars.Count);

            // The line the pane draws as MACD bars (BaseIndexWrapper looks it up by type): 2 * (DIF - DEA).
            var histogram = group.Lines.Single(l => l.ChartLineType == (int)E_ChartLineType.Macd);
            var dif = Values(Line(group, "diff"));
            var dea = Values(Line(group, "dea"));
            Assert.Equal(dif.Zip(dea, (x, y) => 2 * (x - y)), Values(histogram));
            Assert.NotEqual(0, Values(histogram)[2]);
        }

        [Fact]
        public void Cloud_strategy_pane_draws_the_bars_it_is_given()
        {
            // As ChartPanel fills a strategy pane: the bars, the strategy under StockStrategy and the prices under
            // DataSource, no CycleTime entry.
            var bars = Bars();
            var info = new IndexInfo { IndexName = ChartFormulas.StockCloudStrategy, ImplementIndexType = IndexType.DefaultFormula, Params = new List<IndexParam>() };
            var data = new Dictionary<IndexDataType, object>
            {
                { IndexDataType.StockItems, bars },
                { IndexDataType.StockStrategy, new StockStrategyInfo { sStrategyId = "S1" } },
                { IndexDataType.DataSource, new List<StockPriceKV>() }
            };
            var group = ChartFormulas.CalcIndexFormula(SecCode, E_K_LINE_TYPE.Day, info, info.Params, data, bars.Count);

            Assert.Equal("S1", group.Cycle);
            Assert.Equal(Closes, Values(Assert.Single(group.Lines)));
        }

        [Fact]
        public void Standard_MACD_text_parses_and_computes()
        {
            var group = RunCustom("MACDT1", "DIF:EMA(CLOSE,2)-EMA(CLOSE,4);DEA:EMA(DIF,3);MACD:(DIF-DEA)*2,COLORSTICK;");

            Assert.Equal(new[] { "DIF", "DEA", "MACD" }, group.Lines.Select(l => l.LineName).ToArray());
            // EMA(X,N) = (2X + (N-1)EMA')/(N+1). DEA, an EMA of a computed line, starts on bar 0 at DIF there (0).
            double e2 = Closes[0], e4 = Closes[0], dea = 0;
            var macd = Values(Line(group, "MACD"));
            for (int i = 1; i < Closes.Length; i++)
            {
                e2 = (2 * Closes[i] + e2) / 3;
                e4 = (2 * Closes[i] + 3 * e4) / 5;
                dea = (2 * (e2 - e4) + 2 * dea) / 4;
                Assert.Equal(2 * (e2 - e4 - dea), macd[i], 6);
            }
        }

        [Fact]
        public void Draw_function_keeps_its_draw_type_and_parameters()
        {
            var group = RunCustom("STICK1", "STICKLINE(CLOSE>OPEN,CLOSE,OPEN,3,0);");

            var line = Assert.Single(group.Lines);
            Assert.Equal(EnumFDrawType.STICKLINE, line.LineType);
            Assert.Equal(3.0, line.FDrawParameters[EnumFDrawParameter.LineWidth]);
        }

        [Fact]
        public void Horizontal_line_direction_reaches_the_renderer_key()
        {
            var group = RunCustom("HOR1", "HORLINE(CLOSE>OPEN,CLOSE,1,0);");

            var line = Assert.Single(group.Lines);
            Assert.Equal(EnumFDrawType.HORLINE, line.LineType);
            Assert.Equal(1, line.FDrawParameters[EnumFDrawParameter.DIRECTION]);
        }

        [Fact]
        public void Cost_is_the_price_below_which_the_share_of_chips_lies()
        {
            // One price a day (high = low = close): 100 at 10, 100 at 11, 200 at 12, so by the third day
            // the chips pile up 100, 200, 400 from the lowest price; half of them (200) lie at or below 11.
            var day = new DateTime(2024, 1, 2);
            var bars = new[] { 10.0, 11, 12 }.Select((c, i) => new StockItem { Date = day.AddDays(i), Open = c, High = c, Low = c, Close = c, Value = c, Volumn = i == 2 ? 200 : 100 }).ToList();
            ContainerContext.RegisterInstance<IDataCache>(new FormulaTests.FakeDataCache(bars, SecCode));
            var info = new IndexInfo { IndexName = "COST1", Content = "X:COST(50);Y:COST(90);", ImplementIndexType = IndexType.Custom, IndexPeriod = E_K_LINE_TYPE.Day, Params = new List<IndexParam>() };
            var group = ChartFormulas.CalcIndexFormula(SecCode, E_K_LINE_TYPE.Day, info, info.Params, new Dictionary<IndexDataType, object> { { IndexDataType.StockItems, bars } }, bars.Count);

            Assert.Equal(11.0, Values(Line(group, "X"))[2], 2);
            Assert.Equal(12.0, Values(Line(group, "Y"))[2], 2);
            Assert.Equal(10.0, Values(Line(group, "X"))[0], 2);
        }

        [Fact]
        public void Editor_tree_lists_the_shipped_indicators_and_functions()
        {
            var editor = Singleton<FormulaEditorCore>.Instance;
            var shippedIndexes = Singleton<DefaultIndexConfigHandler>.Instance.indexInfoList.IndexInfos.Select(i => i.IndexName).ToList();
            var shippedFunctions = Singleton<DefaultFunctionConfigHandler>.Instance.FunctionInfoList.FunctionInfos.Select(f => f.IndexName).ToList();

            Assert.Contains("MACD", shippedIndexes);
            Assert.Contains("STICKLINE", shippedFunctions);
            var technical = editor.IndexTreeNodes.Single(n => n.Display == IndicatorType.技术指标.ToString());
            Assert.Equal(shippedIndexes.OrderBy(n => n), Leaves(technical).OrderBy(n => n));
            Assert.Equal(shippedFunctions.OrderBy(n => n), editor.FunctionTreeNodes.SelectMany(Leaves).OrderBy(n => n));
            var refGroup = editor.FunctionTreeNodes.Single(n => n.Display == FunctionType.引用函数.ToString());
            Assert.Contains("EMA", Leaves(refGroup));
        }

        private static IEnumerable<string> Leaves(MIndexTreeNodeModel node) =>
            node.Children.Count == 0 ? (node.IndexName == null ? Enumerable.Empty<string>() : new[] { node.IndexName }) : node.Children.SelectMany(Leaves);

        [Fact]
        public void Later_line_reads_a_named_output()
        {
            var group = RunCustom("OBJ1", "A:CLOSE-OPEN;B:A*2;");
            var b = Values(group.Lines.Single(l => l.LineName == "B"));
            Assert.Equal(Closes.Select((c, i) => 2 * (c - Opens[i])).ToArray(), b);
            Assert.Equal(Closes.Select((c, i) => c - Opens[i]).ToArray(), Values(group.Lines.Single(l => l.LineName == "A")));

            // An assigned variable output as it is: the output holds the id's values after the run.
            var a = Values(RunCustom("OBJ2", "X:=MA(CLOSE,3);A:X;").Lines.Single());
            Assert.Equal((Closes[5] + Closes[6] + Closes[7]) / 3, a[7], 6);
        }
    }

    /// <summary>The intraday loaders of past days, over the market stand-in's quote/getRtMinEx (Data/Market/rtmin).</summary>
    [Collection("DataCenter")]
    public class IntradayLoaderTests
    {
        private const string Moutai = "0101600519";

        public IntradayLoaderTests(MarketServerFixture market, DataCenterFixture dataCenter)
        {
        }

        [Fact]
        public void History_trend_of_a_past_day_loads_that_day()
        {
            var loader = ChartDataHandler.GetDataLoader(Moutai, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_DAY, E_RESTORATION_TYPE.BACKWARD, new DateTime(2026, 12, 10, 14, 0, 0));

            Assert.IsType<TickTrendChartDataLoader>(loader);
            var items = loader.LoadData();
            Assert.Equal(new[] { new DateTime(2026, 12, 10, 9, 30, 0), new DateTime(2026, 12, 10, 9, 31, 0), new DateTime(2026, 12, 10, 9, 32, 0) }, items.Select(i => i.Date).ToArray());
            Assert.Equal(new[] { 1493.00, 1494.60, 1493.80 }, items.Select(i => Math.Round(i.Value, 2)).ToArray());
            // the first minute's change is measured from that day's previous close (the day bar before)
            Assert.Equal((1493.00 - 1492.30) / 1492.30, items[0].ValueChange, 5);
        }

        [Fact]
        public void Week_trend_loads_the_last_days_in_time_order()
        {
            var items = ChartDataHandler.GetDataLoader(Moutai, E_K_LINE_TYPE.E_K_LINE_TYPE_TREND_WEEK, E_RESTORATION_TYPE.BACKWARD).LoadData();

            // the file holds three days before today's (four, fewer than the week's five): all twelve minutes,
            // oldest first, today's (the trend file's) last
            Assert.Equal(12, items.Count);
            Assert.Equal(new DateTime(2026, 12, 9, 9, 30, 0), items[0].Date);
            Assert.Equal(new DateTime(2026, 12, 11, 9, 32, 0), items[8].Date);
            Assert.Equal(DateTime.Today.AddHours(9).AddMinutes(32), items[11].Date);
            Assert.Equal(1504.10, Math.Round(items[11].Value, 2));
        }
    }
}
