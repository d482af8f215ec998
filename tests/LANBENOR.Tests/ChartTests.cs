/*
 * Checks the chart's default indicator formulas against values worked by hand from one fixed
 * ten-bar series, then the DefaultAlgorithm helpers, the mainland one-day and two-day and Hong
 * Kong two-day intraday time axes, a drawing store round trip and a copy of line ids. Bars,
 * Params, Data and Line build each formula's inputs and pick one named line out of the returned
 * group. Each formula is handed null, a parameter list and a dictionary that maps an IndexDataType
 * key to the bar list. The drawing test writes to its own temporary database file and deletes it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.ToolsBar;
using LANBENOR.Model;
using LANBENOR.Utility;
using Xunit;

namespace LANBENOR.Tests
{
    /// <summary>The chart's default formulas, DefaultAlgorithm, intraday time axes and copied line ids (no WPF type is touched).</summary>
    public class ChartTests
    {
        /// <summary>
        /// Rises and falls alternate, so every indicator sees both up and down changes; the
        /// hand-worked numbers in the tests below all come from these ten closes, and changing any
        /// one breaks them.
        /// </summary>
        private static readonly double[] Closes = { 10, 11, 10.5, 12, 11.5, 13, 12.5, 14, 13, 15 };

        /// <summary>Bars with high = close + 0.5, low = close - 0.5, open = previous close.</summary>
        private static List<StockItem> Bars()
        {
            // Dates run over consecutive calendar days from 2024-03-01; volume climbs by 100 a
            // bar, so bar 9 has 1900, and bar 0 opens at its own close because it has no previous
            // close.
            DateTime day = new DateTime(2024, 3, 1);
            return Closes.Select((c, i) => new StockItem
            {
                Date = day.AddDays(i),
                Close = c,
                High = c + 0.5,
                Low = c - 0.5,
                Open = i == 0 ? c : Closes[i - 1],
                Volumn = 1000 + i * 100
            }).ToList();
        }

        private static List<IndexParam> Params(params double[] values)
        {
            // Names follow position, so Params(5, 2) gives N1 = 5 and N2 = 2.
            return values.Select((v, i) => new IndexParam { Name = "N" + (i + 1), Value = v }).ToList();
        }

        private static Dictionary<IndexDataType, object> Data(IndexDataType key)
        {
            // Each call builds a fresh bar list, so no two formulas in one test are handed the
            // same list.
            return new Dictionary<IndexDataType, object> { { key, Bars() } };
        }

        private static ChartLine Line(ChartLineGroup group, string name)
        {
            // Single throws when the group has no line of that name or has two, so a renamed line
            // fails the test here rather than at a later assertion.
            return group.Lines.Single(l => l.LineName == name);
        }

        [Fact]
        public void Default_formulas_match_values_worked_by_hand()
        {
            // Precision for Assert.Equal on doubles: both values are rounded to three decimal
            // places before they are compared.
            const int p = 3;

            // MA5: (10 + 11 + 10.5 + 12 + 11.5) / 5 = 11; the first four bars have no value.
            ChartLine ma5 = Line(MaDefaultFormula.Calc(null, Params(5), Data(IndexDataType.StockItems)), "MA5");
            Assert.True(ma5.StockItems[3].IsEmptyItem);
            Assert.Equal(11.0, ma5.StockItems[4].Value, p);
            // Bar 9 averages the last five closes: (13 + 12.5 + 14 + 13 + 15) / 5 = 67.5 / 5 =
            // 13.5.
            Assert.Equal(13.5, ma5.StockItems[9].Value, p);

            // BOLL(5, 2): sample std of 10, 11, 10.5, 12, 11.5 is sqrt(2.5 / 4) = 0.790569.
            ChartLineGroup boll = BollDefaultFormula.Calc(null, Params(5, 2), Data(IndexDataType.StockItems));
            Assert.Equal(11.0, Line(boll, "MID").StockItems[4].Value, p);
            // Deviations from the mean 11 are -1, 0, -0.5, 1, 0.5; their squares add up to 2.5,
            // which is divided by n - 1 = 4.
            Assert.Equal(11 + 2 * 0.790569, Line(boll, "UPPER").StockItems[4].Value, p);
            Assert.Equal(11 - 2 * 0.790569, Line(boll, "LOWER").StockItems[4].Value, p);

            // RSI6: SMA(up,6,1) / SMA(|change|,6,1): 1/6 : 1/6 = 100, then 5/36 : 8/36 = 62.5, then 79/216 : 94/216.
            ChartLine rsi = Line(RSiDefaultFormula.Calc(null, Params(6, 12, 24), Data(IndexDataType.StockItems)), "RSI1");
            // Bar 0 has no previous close and so no change, which leaves it without a value.
            Assert.True(rsi.StockItems[0].IsEmptyItem);
            Assert.Equal(100.0, rsi.StockItems[1].Value, p);
            Assert.Equal(62.5, rsi.StockItems[2].Value, p);
            // At bar 3 the change is +1.5: up = (1.5 + 5 * 5/36) / 6 = 79/216 and |change| = (1.5
            // + 5 * 8/36) / 6 = 94/216, so RSI is about 84.04.
            Assert.Equal(79.0 / 94.0 * 100, rsi.StockItems[3].Value, p);

            // WR3 at bar 3: HHV 12.5, LLV 10, close 12 gives (12.5 - 12) / 2.5 = 20.
            ChartLine wr = Line(WrDefaultFormula.Calc(null, Params(3, 6), Data(IndexDataType.StockItems)), "WR1");
            // Bar 2 looks back over bars 0 to 2: HHV 11.5, LLV 9.5, close 10.5, so (11.5 - 10.5) /
            // 2 * 100 = 50.
            Assert.Equal(50.0, wr.StockItems[2].Value, p);
            Assert.Equal(20.0, wr.StockItems[3].Value, p);

            // BIAS5 at bar 4: (11.5 - 11) / 11 * 100.
            ChartLine bias = Line(BiasDefaultFormula.Calc(null, Params(5, 10, 20), Data(IndexDataType.StockItems)), "BIAS1");
            // The five-bar average at bar 4 is 11, as in the MA5 case, and the close is 11.5,
            // which gives about 4.545.
            Assert.Equal(0.5 / 11 * 100, bias.StockItems[4].Value, p);

            // DMI(3, 2): at bar 3 TR = 1.5 + 1 + 2, DMP = 1 + 0 + 1.5, DMM = 0 + 0.5 + 0;
            // at bar 4 PDI 37.5, MDI 25, so ADX = (66.667 + 20) / 2.
            ChartLineGroup dmi = DmiDefaultFtormula.Calc(null, Params(3, 2), Data(IndexDataType.StockItems));
            // The three-bar sums begin with bar 1, the first bar with a previous close, so bar 3
            // is the first bar to have a value.
            Assert.True(Line(dmi, "PDI").StockItems[2].IsEmptyItem);
            Assert.Equal(2.5 * 100 / 4.5, Line(dmi, "PDI").StockItems[3].Value, p);
            Assert.Equal(0.5 * 100 / 4.5, Line(dmi, "MDI").StockItems[3].Value, p);
            // DX at bar 3 is (55.556 - 11.111) / 66.667 * 100 = 66.667 and at bar 4 it is 12.5 /
            // 62.5 * 100 = 20; ADX is their two-bar mean, 43.333.
            Assert.Equal((200.0 / 3 + 20) / 2, Line(dmi, "ADX").StockItems[4].Value, p);

            // KDJ(9,3,3): bar 0 RSV 50 gives K = D = J = 50; bar 1 RSV 75 gives K 58.333, D 52.778, J 69.444.
            ChartLineGroup kdj = KDJDefaultFormula.Calc(null, Params(9, 3, 3), Data(IndexDataType.StockItemDays));
            Assert.Equal(50.0, Line(kdj, "K").StockItems[0].Value, p);
            Assert.Equal(175.0 / 3, Line(kdj, "K").StockItems[1].Value, p);
            Assert.Equal(475.0 / 9, Line(kdj, "D").StockItems[1].Value, p);
            Assert.Equal(625.0 / 9, Line(kdj, "J").StockItems[1].Value, p);

            // MACD(12, 24, 9) at bar 1: EMA12 = (10*11 + 22) / 13, EMA24 = (10*23 + 22) / 25, DEA = 2*diff / 10.
            List<IndexParam> macdParams = new List<IndexParam>
            {
                new IndexParam { Name = "SHORT", Value = 12 },
                new IndexParam { Name = "LONG", Value = 24 },
                new IndexParam { Name = "MID", Value = 9 }
            };
            ChartLineGroup macd = MacdDefaultFormula.CalcMACD(null, macdParams, Data(IndexDataType.StockItems));
            // EMA12 = (2 * 11 + 11 * 10) / 13 and EMA24 = (2 * 11 + 23 * 10) / 25, so diff is
            // about 0.07385; dea starts from 0 and moves by 2/(9 + 1) of it, which is diff / 5.
            double diff = 132.0 / 13 - 252.0 / 25;
            Assert.Equal(diff, Line(macd, "diff").StockItems[1].Value, 6);
            Assert.Equal(diff / 5, Line(macd, "dea").StockItems[1].Value, 6);
            Assert.Equal(2 * (diff - diff / 5), Line(macd, "dif").StockItems[1].Value, 6);
        }

        [Fact]
        public void Bpe_cci_uses_the_high_and_a_flat_window_gives_no_infinity()
        {
            // CCI(50) on bar 49: typical prices 10 for bars 0-48 and (13.5 + 9.5 + 10) / 3 = 11 on bar 49,
            // so SMA 10.02, mean deviation 1.96 / 50 = 0.0392 and CCI 0.98 / (0.015 * 0.0392).
            DateTime day = new DateTime(2024, 3, 1);
            // Fifty bars with typical price (10.5 + 9.5 + 10) / 3 = 10, except bar 49, whose high
            // of 13.5 lifts it to 11; a CCI of about 1666.67 only comes out when the high enters
            // the typical price.
            List<StockItem> bars = Enumerable.Range(0, 50)
                .Select(i => new StockItem { Date = day.AddDays(i), Close = 10, High = i == 49 ? 13.5 : 10.5, Low = 9.5 }).ToList();
            ChartLineGroup cci = BPEDefaultFormula.Calc(null, null, new Dictionary<IndexDataType, object> { { IndexDataType.AllKData, bars } });
            Assert.Equal(0.98 / (0.015 * 0.0392), Line(cci, UniqueCode.IDS_CCI).StockItems[49].Value, 6);

            // A first bar closing at its high leaves the window's high equal to its low.
            List<StockItem> first = new List<StockItem> { new StockItem { Date = day, Close = 10, High = 10, Low = 9 } };
            // The assertion expects a plain 0 at bar 0, not an infinite or NaN value.
            ChartLineGroup dts = BPEDefaultFormula.CalcDragonThrougthSea(null, null, new Dictionary<IndexDataType, object> { { IndexDataType.AllKData, first } });
            Assert.Equal(0, Line(dts, UniqueCode.IDS_DTS_RSV).StockItems[0].Value);
        }

        [Fact]
        public void Default_algorithm_averages_and_compares()
        {
            List<double> ma3 = DefaultAlgorithm.MA(3, Bars());
            // Only full three-bar windows are returned, so ten bars give eight values and index 0
            // already holds bars 0 to 2, unlike the MA5 line, which keeps empty items in front.
            Assert.Equal(8, ma3.Count);
            Assert.Equal((10 + 11 + 10.5) / 3, ma3[0], 6);
            Assert.Equal((14 + 13 + 15) / 3.0, ma3[7], 6);

            // With N = 2 the weight is 2 / (N + 1) = 2/3, so 10 + 2/3 * (13 - 10) = 12.
            double[] ema = DefaultAlgorithm.CalcEMA(new double[] { 10, 13 }, 2);
            Assert.Equal(12.0, ema[1], 6);
            Assert.Equal(Math.Sqrt(2.5 / 4), DefaultAlgorithm.CalculateStd(new List<double> { 10, 11, 10.5, 12, 11.5 }), 6);

            // New high over the previous two values: 3 > max(1, 2), 2.5 is not > max(2, 3), 4 > max(3, 2.5).
            Assert.Equal(new double[] { 0, 0, 1, 0, 1 }, DefaultAlgorithm.CalcIsGreater(new double[] { 1, 2, 3, 2.5, 4 }, 2, new double[] { 1, 2, 3, 2.5, 4 }));
            // This overload takes two series and a look-back of 1: index 0 gives 0, 5 beats the 1
            // it is compared with, and 1 at index 2 beats neither 1 nor 2.
            Assert.Equal(new double[] { 0, 1, 0 }, DefaultAlgorithm.CalcIsGreater(new double[] { 5, 5, 1 }, new double[] { 1, 1, 2 }, 1));
        }

        [Fact]
        public void Mainland_intraday_axis_has_241_minutes_with_the_lunch_break_skipped()
        {
            CNSymmetricSetting setting = new CNSymmetricSetting();
            setting.SetTradingDate(new DateTime(2024, 3, 1));

            DateTime[] times = setting.DetailTimes;
            // 241 slots: 121 morning minutes from 9:30 to 11:30 with both ends counted, plus 120
            // afternoon minutes from 13:01 to 15:00.
            Assert.Equal(241, setting.TradingCount);
            Assert.Equal(241, times.Length);
            Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 0), times[0]);
            Assert.Equal(new DateTime(2024, 3, 1, 9, 31, 0), times[1]);
            Assert.Equal(new DateTime(2024, 3, 1, 11, 30, 0), times[120]);
            // The lunch break is skipped, so the slot after 11:30 is 13:01, not 13:00.
            Assert.Equal(new DateTime(2024, 3, 1, 13, 1, 0), times[121]);
            Assert.Equal(new DateTime(2024, 3, 1, 15, 0, 0), times[240]);
            Assert.Equal(5, setting.DateTimes.Length);
            // Seconds are dropped when a time is matched to its slot, so 13:01:30 maps to the
            // 13:01 slot, 121.
            Assert.Equal(121, setting.GetTimeIndex(new DateTime(2024, 3, 1, 13, 1, 30)));
        }

        [Fact]
        public void Two_day_axis_puts_the_earlier_session_first()
        {
            CNSymmetricSettingMultiDay setting = new CNSymmetricSettingMultiDay();
            // The days are given newest first; the axis must still run oldest first.
            setting.SetMultipleDaySetting(new List<string> { "01-06 09:30", "01-05 09:30" }, E_MULTI_DAY_TIME.E_MULTI_TWO);

            DateTime[] times = setting.DetailTimes;
            // Two sessions of 241 minutes each make 482.
            Assert.Equal(482, setting.TradingCount);
            Assert.Equal(482, times.Length);
            Assert.Equal(new[] { 8, 2, 2, 2, 2 }, setting.RangeRatios);
            Assert.Equal(6, setting.DateTimes.Length);
            Assert.Equal("01-05 09:30", times[0].ToString("MM-dd HH:mm"));
            Assert.Equal("01-05 15:00", times[240].ToString("MM-dd HH:mm"));
            // The second day's first slot comes right after the first day's 15:00, at index 241.
            Assert.Equal("01-06 09:30", times[241].ToString("MM-dd HH:mm"));
            Assert.Equal("01-06 15:00", times[481].ToString("MM-dd HH:mm"));
        }

        [Fact]
        public void Hong_Kong_two_day_axis_counts_two_sessions_of_331()
        {
            // The enum value is the number of days, so two days give 2 * 331 slots, one time each.
            HKSymmetricSettingMultiDay setting = new HKSymmetricSettingMultiDay();
            setting.SetMultipleDaySetting(new List<string> { "01-06 09:30", "01-05 09:30" }, E_MULTI_DAY_TIME.TwoDay);

            // 662 = 2 * 331; the HK session ends at index 330 with 16:00.
            Assert.Equal(662, setting.TradingCount);
            Assert.Equal(662, setting.DetailTimes.Length);
            Assert.Equal("01-05 09:30", setting.DetailTimes[0].ToString("MM-dd HH:mm"));
            Assert.Equal("01-05 16:00", setting.DetailTimes[330].ToString("MM-dd HH:mm"));
        }
        [Fact]
        public void Drawing_store_saves_updates_and_finds_lines_by_id()
        {
            // A Guid file name in the temp folder gives each run its own database, which the
            // finally block removes.
            DrawLineDatabase store = new DrawLineDatabase { DbPath = Path.Combine(Path.GetTempPath(), "chart-" + Guid.NewGuid().ToString("N") + ".db") };
            try
            {
                DateTime date = new DateTime(2024, 3, 1);
                store.Insert(new TGraphicInfo
                {
                    Id = "600000|Line|1",
                    StockCode = "600000",
                    KLineType = 4,
                    ToolType = 2,
                    LineWidth = 1,
                    Color = "#FFFFFF00",
                    ValuePoints = new[] { new ValuePoint { Date = date, Value = 10.5 }, new ValuePoint { Date = date.AddDays(3), Value = 12 } }
                });
                // A second record with no value points, under the global id, checks below that the
                // update touches only the line it was given.
                store.Insert(new TGraphicInfo { Id = "DrawLineColor", StockCode = "Global", KLineType = -1, ToolType = -1, LineWidth = 1, Color = "#FF00FF00", PointString = string.Empty });

                TGraphicInfo line = store.QueryDrawLine<TGraphicInfo>(c => c.Id.Equals("600000|Line|1")).Single();
                // The value points come back from the store with both their dates and their
                // values.
                Assert.Equal(2, line.ValuePoints.Length);
                Assert.Equal(date.AddDays(3), line.ValuePoints[1].Date);
                Assert.Equal(12, line.ValuePoints[1].Value);

                line.Color = "#FFFF0000";
                // Update is matched by Id, so the re-read record under the same id shows the new
                // colour.
                store.Update(line);
                Assert.Equal("#FFFF0000", store.QueryDrawLine<TGraphicInfo>(c => c.Id == "600000|Line|1").Single().Color);
                Assert.Equal("#FF00FF00", store.QueryDrawLine<TGraphicInfo>(c => c.Id.Equals("DrawLineColor")).Single().Color);
                // An id with no record gives an empty result, not null.
                Assert.Empty(store.QueryDrawLine<TGraphicInfo>(c => c.Id == "missing"));
            }
            finally
            {
                // File.Delete does not throw when the file is absent, so this also holds if the
                // store never created it.
                File.Delete(store.DbPath);
            }
        }

        [Fact]
        public void Copy_keeps_two_line_ids_that_share_a_display_id_apart()
        {
            // CollectionId hashes by DisplayId: the MA line of two panes has equal hash codes but is two objects.
            var ids = new List<CollectionId> { new CollectionId("MA", displayName: "MA5"), new CollectionId("MA", displayName: "MA10") };
            var copy = ids.ToObjectCopy();
            // Both entries survive the copy, in their first order, although their hash codes are
            // equal.
            Assert.Equal(new[] { "MA5", "MA10" }, copy.Select(c => c.Name));
        }
    }
}
