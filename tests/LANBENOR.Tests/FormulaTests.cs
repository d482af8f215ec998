/*
 * Runs formula texts through the parser that FormulaFactory builds, over eight fixed daily bars,
 * and checks each output line against values the test computes from the same arrays. Each test
 * registers a fresh FakeDataCache in ContainerContext before it asks for a parser and runs
 * Execute. The fake cache hands one stock cache to every code, and that stock cache hands one
 * loader to every period. The loader returns the bar list it was built with. Dispose puts back
 * whichever IDataCache was registered when the test instance was created. The Chinese-name tests
 * go through FormulaChineseManager, which maps each name to an English one before parsing and back
 * again on the output lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Core;
using LANBENOR.FormulaEngine;
using LANBENOR.Model;
using LANBENOR.Utility;
using NLog.Config;
using NLog.Targets;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>
    /// Formulas run through FormulaFactory and FormulaParser.Execute over bars held by a data
    /// cache registered in ContainerContext, as the chart control runs them.
    /// </summary>
    [Collection("DataCenter")]
    public class FormulaTests : IDisposable
    {
        /// <summary>
        /// The code the fakes are built with. FakeDataCache's indexer ignores the code it is asked
        /// for and returns its single stock cache anyway.
        /// </summary>
        private const string SecCode = "000001";

        // The data center registers its own IDataCache; each test registers the fake and puts the previous one back.
        private readonly IDataCache _previous = ContainerContext.IsRegistered<IDataCache>(null) ? ContainerContext.Get<IDataCache>(null) : null;

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so each test
        /// restores the cache that was registered before it ran.
        /// </summary>
        public void Dispose()
        {
            // When nothing was registered before, the last fake the test registered stays in the
            // container.
            if (_previous != null)
                ContainerContext.RegisterInstance(_previous);
        }

        // open/close per bar: up, down, up, up, down, up, up, down
        private static readonly double[] Closes = { 10, 11, 12, 13, 12, 14, 15, 13 };
        private static readonly double[] Opens = { 9, 12, 11, 12, 13, 13, 14, 14 };
        /// <summary>
        /// Highs are set on their own rather than derived from open and close, so HHV reads values
        /// that are not closes. Bar 6's high of 15.6 sits above its close of 15.
        /// </summary>
        private static readonly double[] Highs = { 10.5, 12.5, 12.2, 13.5, 13.2, 14.1, 15.6, 14.4 };

        /// <summary>
        /// Each call builds a new list, so a test never sees bars another test has used. Bars are
        /// one day apart from 2024-01-02. Low is half a unit below the lower of open and close, so
        /// bar 1 (open 12, close 11) gets 10.5. Value equals Close, and Volumn rises by one per
        /// bar.
        /// </summary>
        private static List<StockItem> Bars()
        {
            var start = new DateTime(2024, 1, 2);
            return Closes.Select((c, i) => new StockItem
            {
                Date = start.AddDays(i),
                Open = Opens[i],
                High = Highs[i],
                Low = Math.Min(Opens[i], c) - 0.5,
                Close = c,
                Value = c,
                Volumn = 1000 + i
            }).ToList();
        }

        /// <summary>
        /// Registers a new fake over fresh bars, builds the parser and runs it, with Day as both
        /// the indicator's period and the run's period. The parameter list is empty because these
        /// formulas use literal periods. ErrorCode 0 means success, and Data.Lines then hold the
        /// outputs in statement order.
        /// </summary>
        private static Response<ChartLineGroup> Run(string name, string content)
        {
            ContainerContext.RegisterInstance<IDataCache>(new FakeDataCache(Bars()));
            var info = new IndexInfo { IndexName = name, Content = content, IndexPeriod = E_K_LINE_TYPE.Day, Params = new List<IndexParam>() };
            var parser = Singleton<FormulaFactory>.Instance.GetFormulaParser(SecCode, info);
            return parser.Execute(info, E_K_LINE_TYPE.Day);
        }

        /// <summary>
        /// Reads Value from every item, empty items included. That is why the tests check
        /// IsEmptyItem separately.
        /// </summary>
        private static double[] Values(ChartLine line) => line.StockItems.Select(s => s.Value).ToArray();

        [Fact]
        public void TwoOutputs_MovingAverageAndEmaDifference()
        {
            var response = Run("T1", "MA3:MA(CLOSE,3);DIF:EMA(CLOSE,2)-EMA(CLOSE,4);");

            Assert.True(response.ErrorCode == 0, response.ErrorMsg);
            var lines = response.Data.Lines;
            Assert.Equal(new[] { "MA3", "DIF" }, lines.Select(l => l.LineName).ToArray());

            var ma = Values(lines[0]);
            // The check starts at bar 2, the first bar with a full 3-bar window. For example, bar
            // 2 gives (12 + 11 + 10) / 3 = 11.
            for (int i = 2; i < Closes.Length; i++)
                Assert.Equal((Closes[i] + Closes[i - 1] + Closes[i - 2]) / 3, ma[i], 6);

            // Both EMAs start at the first close and follow EMA = (2X + (N-1)prev)/(N+1). At bar
            // 1, e2 = (22 + 10)/3 ≈ 10.667 and e4 = (22 + 30)/5 = 10.4, so DIF ≈ 0.267.
            double e2 = Closes[0], e4 = Closes[0];
            var dif = Values(lines[1]);
            for (int i = 1; i < Closes.Length; i++)
            {
                e2 = (2 * Closes[i] + 1 * e2) / 3;
                e4 = (2 * Closes[i] + 3 * e4) / 5;
                Assert.Equal(e2 - e4, dif[i], 6);
            }
        }

        [Fact]
        public void Execute_AgainOnSameBars_KeepsTheBars()
        {
            // A run must leave the loader's bars in place, so a second run on them gives the same line.
            var bars = Bars();
            // The test keeps its own reference to the list so it can check, after a run, that the
            // list still holds eight bars.
            ContainerContext.RegisterInstance<IDataCache>(new FakeDataCache(bars));
            var info = new IndexInfo { IndexName = "T8", Content = "MA2:MA(CLOSE,2);", IndexPeriod = E_K_LINE_TYPE.Day, Params = new List<IndexParam>() };
            var parser = Singleton<FormulaFactory>.Instance.GetFormulaParser(SecCode, info);

            var first = parser.Execute(info, E_K_LINE_TYPE.Day);
            Assert.True(first.ErrorCode == 0, first.ErrorMsg);
            Assert.Equal(Closes.Length, bars.Count);

            var second = parser.Execute(info, E_K_LINE_TYPE.Day);
            Assert.True(second.ErrorCode == 0, second.ErrorMsg);
            var ma = Values(Assert.Single(second.Data.Lines));
            Assert.Equal(Closes.Length, ma.Length);
            // Bar 7's 2-bar mean is (15 + 13) / 2 = 14.
            Assert.Equal((Closes[6] + Closes[7]) / 2, ma[7], 6);
        }

        [Fact]
        public void IfElse_TakesEachBranchPerBar()
        {
            // Both blocks assign X, so the expected value is 1 on the up bars and 2 on the down
            // bars.
            var response = Run("T2", "IF(CLOSE>OPEN){X:1;}ELSE{X:2;}");

            Assert.True(response.ErrorCode == 0, response.ErrorMsg);
            // one line, carrying the merged per-bar branch values
            var expected = Closes.Select((c, i) => c > Opens[i] ? 1.0 : 2.0).ToArray();
            Assert.Equal(expected, Values(Assert.Single(response.Data.Lines)));
        }

        [Fact]
        public void IfElse_ElseOnlyVariable_TakesTheFalseBars()
        {
            var response = Run("T9", "IF(CLOSE>OPEN){X:1;}ELSE{Y:2;}");

            Assert.True(response.ErrorCode == 0, response.ErrorMsg);
            // Y is assigned only in the else block: 2 on the bars where CLOSE>OPEN fails, empty on the others
            var y = response.Data.Lines[1].StockItems;
            for (int i = 0; i < Closes.Length; i++)
            {
                bool up = Closes[i] > Opens[i];
                // An up bar must leave Y empty, and a down bar must carry 2.
                Assert.Equal(up, y[i].IsEmptyItem);
                if (!up)
                    Assert.Equal(2.0, y[i].Value);
            }
        }

        [Fact]
        public void CrossRefHhv_OnKnownBars()
        {
            var response = Run("T3", "A:CROSS(CLOSE,OPEN);B:REF(CLOSE,1);HH:HHV(HIGH,3);");

            Assert.True(response.ErrorCode == 0, response.ErrorMsg);
            var lines = response.Data.Lines;
            // CLOSE moves from below OPEN to above it on bars 2 and 5
            Assert.Equal(new double[] { 0, 0, 1, 0, 0, 1, 0, 0 }, Values(lines[0]));
            // REF is checked from bar 1 on, because bar 0 has no previous close.
            var refs = Values(lines[1]);
            for (int i = 1; i < Closes.Length; i++)
                Assert.Equal(Closes[i - 1], refs[i]);
            // Each bar takes the highest of its own high and the two before it. Bar 2 gives
            // max(10.5, 12.5, 12.2) = 12.5.
            var hhv = Values(lines[2]);
            for (int i = 2; i < Highs.Length; i++)
                Assert.Equal(Highs.Skip(i - 2).Take(3).Max(), hhv[i]);
        }

        [Fact]
        public void EveryExistFilterRefxForcast_OnKnownBars()
        {
            var response = Run("T10", "EV:IF(EVERY(CLOSE>OPEN,2),1,0);FL:IF(FILTER(CLOSE>OPEN,2),1,0);RX:REFX(CLOSE,2);EX:IF(EXIST(CLOSE>OPEN,1),1,0);");

            Assert.True(response.ErrorCode == 0, response.ErrorMsg);
            // The EVERY line is checked from bar 1 on. Bar 0 is left out of the comparison.
            var lines = response.Data.Lines;
            // CLOSE>OPEN on bars 0, 2, 3, 5 and 6: it holds on both of the last 2 bars at bars 3 and 6
            Assert.Equal(new double[] { 0, 0, 1, 0, 0, 1, 0 }, Values(lines[0]).Skip(1).ToArray());
            // each kept signal hides the next 2 bars, so bars 2 and 5 are dropped
            Assert.Equal(new double[] { 1, 0, 0, 1, 0, 0, 1, 0 }, Values(lines[1]));
            // the close 2 bars later; the last 2 bars have none
            Assert.Equal(Closes.Skip(2).Concat(new double[] { 0, 0 }).ToArray(), Values(lines[2]));
            // EXIST over 1 bar is the bar's own condition
            Assert.Equal(new double[] { 1, 0, 1, 1, 0, 1, 1, 0 }, Values(lines[3]));

            // period 0: the line fitted through bars 0..i, read at bar i; bar 0 alone has no line
            var forcast = Run("T11", "FC:FORCAST(CLOSE,0);");
            Assert.True(forcast.ErrorCode == 0, forcast.ErrorMsg);
            var fc = Assert.Single(forcast.Data.Lines).StockItems;
            // With one point there is no fitted line, so bar 0 must be an empty item.
            Assert.True(fc[0].IsEmptyItem);
            for (int i = 1; i < Closes.Length; i++)
            {
                // This is a least-squares line with the bar index as x. At bar 1, the two points
                // 10 and 11 fit exactly, so the forecast is 11.
                double meanX = i / 2.0, meanY = Closes.Take(i + 1).Average();
                double sxy = 0, sxx = 0;
                for (int k = 0; k <= i; k++)
                {
                    sxy += (k - meanX) * (Closes[k] - meanY);
                    sxx += (k - meanX) * (k - meanX);
                }
                Assert.Equal(meanY + sxy / sxx * (i - meanX), fc[i].Value, 6);
            }
        }

        [Fact]
        public void BarsCount_CountsTheBarsFromTheFirstValidOneUpToEachBar()
        {
            var response = Run("T12", "N:BARSCOUNT(CLOSE);M:BARSCOUNT(MA(CLOSE,3));");

            Assert.True(response.ErrorCode == 0, response.ErrorMsg);
            // Every close is valid from bar 0, so the count runs from 1 to 8.
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6, 7, 8 }, Values(response.Data.Lines[0]));
            // the 3-bar average starts on bar 2, and so does its count
            var m = response.Data.Lines[1].StockItems;
            Assert.True(m[0].IsEmptyItem && m[1].IsEmptyItem);
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, m.Skip(2).Select(s => s.Value).ToArray());

            // as a period it is the whole count: the average of every close, at the last bar
            var all = Run("T13", "A:MA(CLOSE,BARSCOUNT(CLOSE));");
            Assert.True(all.ErrorCode == 0, all.ErrorMsg);
            // BARSCOUNT is 8 at the last bar, so the result is the mean of all closes: 100 / 8 =
            // 12.5.
            Assert.Equal(Closes.Average(), Values(Assert.Single(all.Data.Lines))[7], 6);
        }

        [Fact]
        public void StatementList_NestedOnTheRight_KeepsEveryStatementInOrder()
        {
            // The statement list is built by hand from four constant values, with both children
            // themselves lists, rather than from formula text.
            var parser = new FormulaParser();
            IExpBase a = ValueFactory.CreateValue(1.0), b = ValueFactory.CreateValue(2.0), c = ValueFactory.CreateValue(3.0), d = ValueFactory.CreateValue(4.0);
            var list = new ExpStmList(new ExpStmList(a, b, parser), new ExpStmList(c, d, parser), parser);

            // The test expects Analyze to leave all four leaves in Items, left to right, including
            // those of the nested list on the right.
            list.Analyze();

            Assert.Equal(new[] { a, b, c, d }, list.Items);
        }

        [Fact]
        public void SyntaxError_ReportsParseErrorWithPosition()
        {
            // The parse position is checked in the log text, so messages are captured in memory.
            // This replaces the process-wide NLog configuration.
            var log = new MemoryTarget { Layout = "${message}" };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(log);
            NLog.LogManager.Configuration = config;

            // The '+' has no right operand. Counting from 0, 'A' is at 0, '+' at 7 and ';' at 8.
            var response = Run("T4", "A:CLOSE+;");

            // On a parse failure the response carries CustomError and no data.
            Assert.Equal((int)FormulaParserErrorCode.CustomError, response.ErrorCode);
            Assert.Null(response.Data);
            // the unexpected ';' sits at position 8 (line 1, column 9)
            Assert.Contains(log.Logs, m => m.Contains("Error: Pos:8 Ln:1 Cl:9(;) expecting:"));
        }

        [Fact]
        public void ChineseIdentifier_IsMappedAndComputed()
        {
            var info = new IndexInfo { IndexName = "T5", Content = "收盘均:MA(CLOSE,2);", IndexPeriod = E_K_LINE_TYPE.Day, Params = new List<IndexParam>() };
            ContainerContext.RegisterInstance<IDataCache>(new FakeDataCache(Bars()));
            // Building the parser rewrites info.Content in place, swapping the Chinese name for a
            // generated name that starts with "D_".
            var parser = Singleton<FormulaFactory>.Instance.GetFormulaParser(SecCode, info);

            Assert.DoesNotContain("收盘均", info.Content);
            var name = FormulaChineseManager.GetEnglishName("收盘均");
            Assert.StartsWith("D_", name);
            Assert.Equal(name + ":MA(CLOSE,2);", info.Content.Trim());

            var response = parser.Execute(info, E_K_LINE_TYPE.Day);
            Assert.True(response.ErrorCode == 0, response.ErrorMsg);
            var line = response.Data.Lines.Single();
            // The output line carries the English name, and mapping it back gives the original
            // Chinese one.
            Assert.Equal("收盘均", FormulaChineseManager.GetChineseName(line.LineName));
            Assert.Equal((Closes[6] + Closes[7]) / 2, Values(line)[7], 6);
        }

        [Fact]
        public void EnglishName_OfAnUnknownName_IsTheNameItself()
        {
            // Registers the names that appear in a formula. A name never registered comes back
            // unchanged.
            FormulaChineseManager.ConvertChinese("收盘价:CLOSE;");

            Assert.Equal("没有这个名字", FormulaChineseManager.GetEnglishName("没有这个名字"));
        }

        [Fact]
        public void ChineseNames_OneInsideAnother_AreEachMappedWhole()
        {
            // 均价 is found first and is part of 均价线, so the longer name must be replaced first.
            var response = Run("T10", "均价:MA(CLOSE,2);均价线:MA(均价,2);");

            Assert.True(response.ErrorCode == 0, response.ErrorMsg);
            // Both names map back whole, in statement order, so the shorter one was not
            // substituted inside the longer one.
            Assert.Equal(new[] { "均价", "均价线" }, response.Data.Lines.Select(l => FormulaChineseManager.GetChineseName(l.LineName)).ToArray());
        }

        [Fact]
        public void ChineseTextInQuotes_StaysText()
        {
            var response = Run("T11", "X:CLOSE;DRAWTEXT(CLOSE>OPEN,LOW,'阳线');");

            Assert.True(response.ErrorCode == 0, response.ErrorMsg);
            // Only the DRAWTEXT line has extra draw data, so Single picks it. Its first "Middle"
            // entry holds the quoted text untranslated.
            Assert.Equal("阳线", response.Data.Lines.Single(l => l.FDrawExtraData != null).FDrawExtraData["Middle"][0].FDrawContent);
        }

        [Fact]
        public void SecondKeyword_OnFifteenMinutes_ReadsTheQuoteSecond()
        {
            var cache = new FakeDataCache(Bars());
            ((FakeStockCache)cache[SecCode]).Quote = new SecQuote { iTime = (int)new DateTimeOffset(2024, 1, 2, 2, 15, 42, TimeSpan.Zero).ToUnixTimeSeconds() };
            ContainerContext.RegisterInstance<IDataCache>(cache);
            var info = new IndexInfo { IndexName = "T12", Content = "X:CLOSE;", IndexPeriod = E_K_LINE_TYPE.Day, Params = new List<IndexParam>() };
            var parser = Singleton<FormulaFactory>.Instance.GetFormulaParser(SecCode, info);

            Assert.True(parser.Execute(info, E_K_LINE_TYPE.E_KLT_15_MIN).ErrorCode == 0);
            // After the run, the Second keyword reads 42 from the quote time.
            Assert.Equal(42, parser.GetQuoteValue(EnumExtraDataKeyword.Second));
        }

        [Fact]
        public void OrderVolumeKeywords_SumEachSideOfTheQuote()
        {
            var cache = new FakeDataCache(Bars());
            ((FakeStockCache)cache[SecCode]).Quote = new SecQuote { vBuyv = new List<long> { 100, 200 }, vSellv = new List<long> { 300, 400 } };
            ContainerContext.RegisterInstance<IDataCache>(cache);
            var info = new IndexInfo { IndexName = "T14", Content = "X:CLOSE;", IndexPeriod = E_K_LINE_TYPE.Day, Params = new List<IndexParam>() };
            var parser = Singleton<FormulaFactory>.Instance.GetFormulaParser(SecCode, info);

            Assert.True(parser.Execute(info, E_K_LINE_TYPE.Day).ErrorCode == 0);
            Assert.Equal(300L, parser.GetQuoteValue(EnumExtraDataKeyword.lBuyOrderVol));
            Assert.Equal(700L, parser.GetQuoteValue(EnumExtraDataKeyword.lSellOrderVol));
        }

        [Fact]
        public void DrawFunctions_TextAndColourArguments_Compute()
        {
            // The text and the colour are the drawing's arguments, not a statement's result.
            var text = Run("T6", "DRAWTEXT(CLOSE>OPEN,LOW,'UP');");
            Assert.True(text.ErrorCode == 0, text.ErrorMsg);
            var line = Assert.Single(text.Data.Lines);
            // The drawing takes LOW on up bars and 0 elsewhere. Bar 0 gives min(9, 10) - 0.5 =
            // 8.5.
            Assert.Equal(Closes.Select((c, i) => c > Opens[i] ? Math.Min(Opens[i], c) - 0.5 : 0).ToArray(), Values(line));
            Assert.Equal("UP", line.FDrawExtraData["Middle"][0].FDrawContent);

            var band = Run("T7", "DRAWBAND(CLOSE,COLORRED,OPEN,COLORGREEN);");
            Assert.True(band.ErrorCode == 0, band.ErrorMsg);
            // Two price and colour pairs still produce a single line, and its type is DRAWBAND.
            Assert.Equal(EnumFDrawType.DRAWBAND, Assert.Single(band.Data.Lines).LineType);
        }

        /// <summary>
        /// Internal, and IndicatorTests builds it too with its own code. InitCache, DisposeCache
        /// and Dispose do nothing.
        /// </summary>
        internal sealed class FakeDataCache : IDataCache
        {
            private readonly FakeStockCache _stock;
            public FakeDataCache(List<StockItem> bars, string secCode = SecCode) { _stock = new FakeStockCache(bars, secCode); }
            public IStockDataCache this[string secCode] => _stock;
            public void DisposeCache(string secCode) { }
            public void InitCache(string secCode) { }
            public void Dispose() { }
        }

        /// <summary>
        /// Hands out the same loader for every period and restoration. Quote is settable so a test
        /// can give the parser a quote. The other data it returns is null, empty or zero.
        /// </summary>
        private sealed class FakeStockCache : IStockDataCache
        {
            private readonly FakeLoader _loader;
            public FakeStockCache(List<StockItem> bars, string secCode) { _loader = new FakeLoader(bars, secCode); SecCode = secCode; }
            public string SecCode { get; }
            public SecInfo BaseInfo => null;
            public IChartDataLoader GetChartDataLoader(E_K_LINE_TYPE klineType, E_RESTORATION_TYPE restoration = E_RESTORATION_TYPE.None) => _loader;
            public SecQuote Quote { get; set; }
            public IStockDataCache IndexStockData => null;
            public List<TickDesc> GetTickDesc(int startIndex = 0, int count = 100) => new List<TickDesc>();
            public List<CapitalAllDDZDesc> GetCapitalDDZ(E_CAPITAL_DDZ_TYPE capitalType, int startIndex, int reqNum, E_K_LINE_TYPE klineType) => null;
            public List<NFQuoteSortDesc> GetBlockData(string plateCode, SEC_QUOTE_PCSORT_FIELD sortField = SEC_QUOTE_PCSORT_FIELD.E_SQPCD_CHG, SEC_QUOTE_PCSORT_DIRECTION sortDir = SEC_QUOTE_PCSORT_DIRECTION.E_SQPCD_DIR_DESC) => null;
            public double GetFinanceData(double index, long start, long end) => 0;
            public List<ITimerDataCache> GetTimerCaches() => new List<ITimerDataCache>();
            public E_RESTORATION_TYPE Restoration => E_RESTORATION_TYPE.None;
            public void InitCache(string secCode) { }
            public void Dispose() { }
        }

        /// <summary>
        /// Returns the very list it was given from every load, whether synchronous or asynchronous
        /// (the callback runs at once). A run that changed that list would therefore show up in the
        /// next run. LineType is always Day.
        /// </summary>
        private sealed class FakeLoader : IChartDataLoader
        {
            public FakeLoader(List<StockItem> bars, string secCode) { Data = bars; StockCode = secCode; }
            public List<StockItem> Data { get; }
            public string StockCode { get; }
            public string StockName => string.Empty;
            public E_K_LINE_TYPE LineType => E_K_LINE_TYPE.Day;
            public SecQuote CurrentQuote => null;
            public E_RESTORATION_TYPE Restoration => E_RESTORATION_TYPE.None;
            public LoadStatusEnum LoadStatus => default(LoadStatusEnum);
            public int RefrenceCount => 1;
            /// <summary>
            /// The empty accessors drop every subscription, so these events are never raised.
            /// </summary>
            public event EventHandler<ChartDataLoadEventArgs> QuoteUpdated { add { } remove { } }
            public event Action<int, int> KLineCountChange { add { } remove { } }
            public void HandleQuote(SecQuote quote) { }
            public List<StockItem> LoadData(int? count = null) => Data;
            public void LoadDataAsync(Action<List<StockItem>> callBack, int? count = null) => callBack?.Invoke(Data);
            public List<StockItem> ReLoadData(E_RESTORATION_TYPE rType, int? count = null) => Data;
            public void ReLoadDataAsync(E_RESTORATION_TYPE rType, Action<List<StockItem>> callBack, int? count = null) => callBack?.Invoke(Data);
            public void InvokeRefreshEvent() { }
            public void ClearData(E_RESTORATION_TYPE rType) { }
            public List<StockItem> CallAuctionData => new List<StockItem>();
            /// <summary>
            /// Reads the first bar, so an empty list throws here.
            /// </summary>
            public DateTime FirstItemTime => Data[0].Date;
            public List<StockItem> TrendMultiData => new List<StockItem>();
            public List<StockItem> GetTrendAllData(bool needCallAuctionData = false, E_MULTI_DAY_TIME eMultiDay = E_MULTI_DAY_TIME.E_MULTI_NONE, bool isSuspended = false) => Data;
            public List<StockItem> GetMultiDayAllData(E_MULTI_DAY_TIME eMultiDay, out double preClose) { preClose = 0; return Data; }
            public void Dispose() { }
        }
    }
}
