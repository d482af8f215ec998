/*
 * Stateless numeric helpers for chart indicators over price and volume series: moving averages of
 * close and volume, exponential and smoothed averages, standard deviations, window sums, cross and
 * new-high flags, rolling regression slopes, and buy/sell crossing marks on StockItem lists. Most
 * methods return a new list or array, but moving_average writes zeros into its input in place of
 * NaN entries and CalcTradePoint sets IsRaise on the items it is given. CreateMaItems and
 * CreateVolumnMaItems build on MA and VolumnMA and pad the start with empty items, so the result
 * lines up index for index with the source. CalcEMA, CalcEMAClose, CalcNullableEMA and CalcDIFF
 * all step through CalcNextEMA.
 */
using MathNet.Numerics.LinearAlgebra;
using System.Collections.Generic;
using LANBENOR.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.ChartControls.ToolsBar;
using LANBENOR.Core;
using LANBENOR.Utility;
using MathNet.Numerics;
using MathNet.Numerics.Statistics;

namespace LANBENOR.ChartControls
{
    public static class DefaultAlgorithm
    {
        /// <summary>
        /// 逐点比较：从第 start 个起 first[i] &gt; second[i] 为 1，否则为 0
        /// </summary>
        public static double[] CalcIsGreater(double[] first, double[] second, int start)
        {
            // The result is as long as first; entries before start, and any past the end of the
            // shorter array, stay 0. Example: first {1,5,3}, second {2,4,3}, start 0 gives
            // {0,1,0}.
            double[] result = new double[first.Length];
            for (int i = start; i < first.Length && i < second.Length; i++)
            {
                result[i] = first[i] > second[i] ? 1 : 0;
            }
            return result;
        }

        /// <summary>
        /// 创新高：data[i] 大于 compare 前 period 个值的最高值为 1，否则为 0（不足 period 个为 0）
        /// </summary>
        public static double[] CalcIsGreater(double[] data, int period, double[] compare)
        {
            double[] result = new double[data.Length];
            // The test is strict, so a tie with the window maximum gives 0, and compare must hold
            // at least data.Length-1 values because index i-1 is read for the last i. Example:
            // period 2, compare {3,8,5}, data[2]=9 is compared with max(3,8)=8 and gives 1.
            for (int i = period; i < data.Length; i++)
            {
                // Starting from double.MinValue means a period of 0 leaves the window empty, and
                // then every data value above MinValue scores 1.
                double max = double.MinValue;
                for (int j = i - period; j < i; j++)
                {
                    max = Math.Max(max, compare[j]);
                }
                result[i] = data[i] > max ? 1 : 0;
            }
            return result;
        }

        /// <summary>
        /// 计算指定日的MA
        /// </summary>
        /// <param name="chartItems">周期内所用数值</param>
        /// <param name="period">周期</param>
        /// <returns></returns>
        public static double CalcMa(List<StockItem> chartItems, int period)
        {
            // Averages only the first period items (indices 0 to period-1), using Value, so the
            // caller must pass a list that starts at the window; a list shorter than period makes
            // the indexer throw. Example: Values 2,4,6,8 with period 3 gives 4.
            double ma = 0;
            for (int i = 0; i < period; i++)
            {
                ma += chartItems[i].Value;
            }
            return ma / period;
        }

        /// <summary>
        /// 计算周期的标准差
        /// </summary>
        /// <param name="chartItems">周期内谁用数值</param>
        /// <param name="period">周期</param>
        /// <returns></returns>
        public static double CalcSTD(List<StockItem> chartItems, int period)
        {
            // Copies the first period Values and hands them to CalculateStd, so the result is the
            // sample deviation (divided by period-1) of that window.
            List<double> l = new List<double>(period);
            for (int i = 0; i < period; i++)
            {
                l.Add(chartItems[i].Value);
            }
            return CalculateStd(l);
        }

        /// <summary>
        /// 按给定的均值计算每个周期内收盘价的标准差
        /// </summary>
        /// <param name="period"></param>
        /// <param name="chartItems"></param>
        /// <returns></returns>
        public static List<double> CalcStdByNumber(List<StockItem> chartItems, int period, double[] ma)
        {
            int i;
            // count is the number of full windows; when it is zero or below, an empty list is
            // returned.
            int count = chartItems.Count - period + 1;
            if (count < 0)
            {
                count = 0;
            }
            List<double> result = new List<double>(count);
            if (count == 0)
            {
                return result;
            }

            double sum = 0;
            double tempDbl = 0;

            // Unlike count, the result gets one entry per chart item: the first period-1 entries
            // are 0 placeholders, so result[i] lines up with chartItems[i] and ma[i], and ma must
            // hold at least chartItems.Count values.
            for (i = 0; i < chartItems.Count; i++)
            {
                tempDbl = 0;
                if (i < period - 1)
                {
                    result.Add(0);
                    continue;
                }

                //标准差= sqrt(E(x^2) - E(x)^2)

                //求出和，并求出E(x^2)
                foreach (StockItem item in chartItems.Skip(i + 1 - period).Take(period))
                {
                    tempDbl += item.Close * item.Close;
                }
                // The variance is E(x²) over the period window ending at i minus the square of the
                // given mean, divided by period rather than period-1. Example: closes 2,4,6,
                // period 3, ma[2]=4: (4+16+36)/3 - 16 ≈ 2.667, so the std is ≈ 1.633.
                sum = tempDbl / period - ma[i] * ma[i];

                // The difference can come out below zero through rounding or when ma[i] is not
                // this window's mean; it is clamped to 0 instead of letting Math.Sqrt return NaN.
                if (sum < 0)
                {
                    result.Add(0);
                }
                else
                {
                    result.Add(Math.Sqrt(sum));
                }
            }

            return result;
        }

        /// <summary>
        /// 计算均量
        /// </summary>
        /// <param name="maPeriod"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public static List<StockItem> CreateVolumnMaItems(int maPeriod, List<StockItem> source)
        {
            // maValues has max(0, Count-period+1) entries, so j is period-1 placeholders when
            // there is enough data, and all of source.Count when there is not.
            List<double> maValues = VolumnMA(maPeriod, source);
            List<StockItem> chartItems = new List<StockItem>(source.Count);
            int j = source.Count - maValues.Count;
            // The leading placeholders carry IsEmptyItem and the source date, so the returned list
            // has exactly source.Count items aligned by index.
            for (int i = 0; i < j; i++)
            {
                StockItem item = new StockItem()
                {
                    IsEmptyItem = true,
                    Date = source[i].Date
                };
                chartItems.Add(item);
            }
            for (int i = 0; i < maValues.Count; i++)
            {
                // The i-th average covers source items i to i+period-1 and is dated with the last
                // item of its window. Example: period 3 over five items gives two placeholders,
                // then averages dated at items 2, 3 and 4.
                StockItem item = new StockItem()
                {
                    Value = maValues[i],
                    Date = source[i + maPeriod - 1].Date
                };
                // ValueChange holds the step from the previous average; the first real average has
                // nothing before it and gets 0.
                if (i == 0)
                {
                    item.ValueChange = 0;
                }
                else
                {
                    item.ValueChange = maValues[i] - maValues[i - 1];
                }
                chartItems.Add(item);
            }
            return chartItems;
        }

        /// <summary>
        /// 均量
        /// </summary>
        /// <param name="period"></param>
        /// <param name="chartItems"></param>
        /// <returns></returns>
        public static List<double> VolumnMA(int period, List<StockItem> chartItems)
        {
            int count = chartItems.Count - period + 1;
            if (count < 0)
            {
                count = 0;
            }
            List<double> result = new List<double>(count);
            if (count == 0)
            {
                return result;
            }
            // The first window is summed directly; each later window subtracts the item leaving
            // and adds the item entering, so the whole series takes one pass. Example: volumes
            // 10,20,30,40 with period 2 give 15, 25, 35.
            double sum = 0;
            for (int i = 0; i < period; i++)
            {
                sum += chartItems[i].Volumn;
            }
            result.Add(sum / period);
            for (int i = 0; i < count - 1; i++)
            {
                sum -= chartItems[i].Volumn;
                sum += chartItems[i + period].Volumn;
                result.Add(sum / period);
            }
            return result;
        }

        /// <summary>
        /// Uses the same padding and dating as CreateVolumnMaItems, but built from the moving
        /// average of Close through MA.
        /// </summary>
        public static List<StockItem> CreateMaItems(int maPeriod, List<StockItem> source)
        {

            List<double> maValues = MA(maPeriod, source);
            List<StockItem> chartItems = new List<StockItem>(source.Count);
            int j = source.Count - maValues.Count;
            for (int i = 0; i < j; i++)
            {
                StockItem item = new StockItem()
                {
                    IsEmptyItem = true,
                    Date = source[i].Date
                };
                chartItems.Add(item);
            }
            for (int i = 0; i < maValues.Count; i++)
            {
                StockItem item = new StockItem()
                {
                    Value = maValues[i],
                    Date = source[i + maPeriod - 1].Date
                };
                if (i == 0)
                {
                    item.ValueChange = 0;
                }
                else
                {
                    item.ValueChange = maValues[i] - maValues[i - 1];
                }
                chartItems.Add(item);
            }
            return chartItems;

        }

        /// <summary>
        /// 计算收盘价的移动平均
        /// </summary>
        /// <param name="period"></param>
        /// <param name="chartItems"></param>
        /// <returns></returns>
        public static List<double> MA(int period, List<StockItem> chartItems)
        {
            int count = chartItems.Count - period + 1;

            if (count < 0)
            {
                count = 0;
            }


            int i;
            double sum;
            List<double> result = new List<double>(count);
            if (count == 0)
            {
                return result;
            }
            // Same sliding sum as VolumnMA but over Close; result[k] is the mean of items k to
            // k+period-1, so the list has Count-period+1 entries and no padding.
            sum = 0;
            for (i = 0; i < period; i++)
            {
                sum += chartItems[i].Close;
            }
            result.Add(sum / period);
            for (i = 0; i < count - 1; i++)
            {
                sum -= chartItems[i].Close;
                sum += chartItems[i + period].Close;
                result.Add(sum / period);
            }

            return result;

        }

        public static double[] CalcEMA(double[] values, double period)
        {
            int size = values.Length;
            double[] ema = new double[size];

            // An empty array gives an empty result; otherwise the series is seeded with the first
            // value, and each later entry is one CalcNextEMA step from the previous entry with
            // period as the span.
            if (size >= 1)
            {
                ema[0] = values[0];
                for (int i = 1; i < size; i++)
                {
                    double EMAPre = ema[i - 1];
                    double child = values[i];
                    ema[i] = CalcNextEMA(EMAPre, child, period);
                }
            }
            return ema;
        }

        public static double[] CalcEMAClose(List<StockItem> values, double period)
        {
            //ema 的计算公式是 EMA（N日）=2/（N+1）*（今日收盘价-昨日EMA）+昨日EMA；
            int size = values.Count;
            double[] ema = new double[size];

            if (size >= 1)
            {
                //第一天EMA赋为收盘价
                ema[0] = values[0].Close;
                // Each step through CalcNextEMA is the same weighting as the formula above, so the
                // series is the CalcEMA recursion read from Close.
                for (int i = 1; i < size; i++)
                {
                    double EMAPre = ema[i - 1];
                    double close = values[i].Close;
                    ema[i] = CalcNextEMA(EMAPre, close, period);
                }
            }
            return ema;
        }

        public static double CalcNextEMA(this double preEMA, double A, double B)
        {
            // Weights A by 2/(B+1) and preEMA by (B-1)/(B+1). Example: preEMA 10, A 13, B 5 gives
            // (40+26)/6 = 11.
            return (preEMA * (B - 1) + A * 2) / (B + 1);
        }

        /// <summary>
        ///  计算DIFF 值
        /// </summary>
        /// <returns></returns>
        [Obsolete]
        public static double CalcDIFF(this double A, double EMAL, double l, double EMAS, double s)
        {
            // Advances the short and the long EMA by one step with the same value A and returns
            // short minus long; the advanced EMAs themselves are not returned. Example: A 13, EMAS
            // 10 with s 5 gives 11, EMAL 10 with l 12 gives 136/13 ≈ 10.46, so DIFF ≈ 0.54.
            return CalcNextEMA(EMAS, A, s) - CalcNextEMA(EMAL, A, l);
        }

        /// <summary>
        /// 计算下一天的SMA，若self的基础上没有加上cycle则默认为1.
        /// </summary>
        /// <returns></returns>
        public static double CalcSMA(this double self, double perSMA, double cycle, double before = 1)
        {
            //SMAPer = preSMA * (cycle - before) / cycle
            //today  = SMAPer +       self(A)    / cycle
            if (cycle != 0)
            {
                // before is the weight given to today's value: (self +
                // (cycle-before)*perSMA)/cycle. Example: self 12, perSMA 9, cycle 3, before 1
                // gives (12+18)/3 = 10. A zero cycle returns 0 instead of dividing.
                return (self + (cycle - before) * perSMA) / cycle;
            }
            return 0;
        }

        public static double CalcRSI(double Max, double ABS)
        {
            // Returns Max as a percentage of ABS; for example 3 and 4 give 75. A zero ABS returns
            // 0 rather than infinity or NaN.
            if (ABS != 0)
            {
                return Max / ABS * 100;
            }
            return 0;
        }

        /// <summary>
        /// 计算标准差
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static double CalculateStd(List<double> values)
        {
            int counts;
            int s;
            int j;
            double partSum = 0.0; //和
            double mean = 0.0; //平均数
            double dVar = 0.0; //方差

            // Two passes: the mean first, then the summed squared deviations divided by counts-1,
            // the sample deviation. Example: 2,4,6 gives mean 4, a squares sum of 8, 8/2 = 4,
            // result 2.
            counts = values.Count();
            //计算所有数的和
            for (j = 0; j < counts; j++)
            {
                partSum = partSum + values[j];
            }
            //求平均值
            mean = partSum / counts;
            //计算方差
            for (s = 0; s < counts; s++)
            {
                dVar = dVar + (values[s] - mean) * (values[s] - mean);
            }
            //算出方差后就可以计算出标准差
            if (counts - 1 > 0)
            {
                return System.Convert.ToDouble(Math.Sqrt(dVar / (counts - 1)).ToString());
            }
            return 0;
        }

        /// <summary>
        /// 计算移动平均线
        /// </summary>
        /// <param name="source_values"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static List<double> moving_average(List<double> source_values, int count)
        {
            List<double> results = new List<double>();

            // An empty source, one shorter than count, or a count of 0 gives an empty list;
            // otherwise the output has one entry per input, with NaN in the first count-1
            // positions. Example: count 3 over 1,2,3,4 gives NaN, NaN, 2, 3.
            if (source_values.Count != 0 && source_values.Count >= count && count != 0)
            {
                bool cross = false;
                int current_index = 0;
                cross = false;
                double sum = 0;

                for (int index = 0; index < source_values.Count; ++index)
                {
                    // A NaN input is overwritten with 0 in the caller's list and cross is raised,
                    // so every window that contains that position reports NaN while the running
                    // sum keeps the 0.
                    if (double.IsNaN(source_values[index]))
                    {
                        source_values[index] = 0;
                        current_index = index;
                        cross = true;
                    }


                    // cross drops exactly count positions after the last NaN, at the first index
                    // whose window no longer includes it. Example: a NaN at index 4 with count 3
                    // gives NaN outputs at 4, 5 and 6 and a number at 7.
                    if (cross == true && index == (current_index + count))
                    {
                        cross = false;
                    }


                    if (index < count)
                    {
                        sum = sum + source_values[index];

                        if (index == (count - 1))
                        {
                            if (cross)
                            {
                                results.Add(double.NaN);
                            }
                            else
                            {
                                results.Add(sum / count);
                            }
                        }
                        else
                        {
                            results.Add(double.NaN);
                        }

                    }
                    else
                    {
                        if (cross)
                        {
                            // The sum keeps sliding while cross is set, so it is already correct
                            // when cross clears.
                            sum = sum - source_values[index - count];
                            sum = sum + source_values[index];

                            results.Add(double.NaN);
                        }
                        else
                        {
                            sum = sum - source_values[index - count];
                            sum = sum + source_values[index];

                            results.Add(sum / count);
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// 判断 v1 是否大于 v2
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool get_hd_value(double v1, double v2)
        {
            // Returns true only when v1 exceeds v2 by more than 1e-8, so values that are nearly
            // equal count as not greater. Example: 1.000000005 against 1 gives false.
            if (Math.Abs(v1 - v2) >= 0.00000001)
            {
                if (v1 - v2 > 0.00000001)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 求区间和
        /// </summary>
        /// <param name="list"></param>
        /// <param name="count"></param>
        /// <param name="cur_index"></param>
        /// <returns></returns>
        public static double Calc_Sum(List<double> list, int count, int cur_index)
        {
            double ret_value = 0;

            // Adds count values, starting at cur_index and going backwards; positions before index
            // 0 reuse list[0], and a count of 0 gives 0. Example: list 5,7,9, count 4, cur_index 1
            // gives 7+5+5+5 = 22.
            for (int index = 0; index < count; index++)
            {
                if (cur_index - index < 0)
                {
                    ret_value = ret_value + list[0];
                }
                else
                {
                    ret_value = ret_value + list[cur_index - index];
                }
            }

            return ret_value;
        }

        /// <summary>
        /// 1的原始函数，XX日前的收盘价
        /// </summary>
        /// <param name="period"></param>
        /// <param name="chartItems"></param>
        /// <returns></returns>
        public static List<double> REFClose(int period, List<StockItem> chartItems)
        {
            // Returns, for each index from period onward, the close period items earlier. The count
            // check only rejects lists shorter than period-1.
            int count = chartItems.Count - period + 1;

            if (count <= 0)
            {
                return new List<double>();
            }


            List<double> result = new List<double>(count);

            // result[k] is the close of item k and belongs to item k+period, so the list has
            // Count-period entries, and a list of exactly period items gives an empty list.
            // Example: period 2 over five items gives the closes of items 0, 1 and 2.
            for (int i = period; i < chartItems.Count; i++)
            {
                result.Add(chartItems[i - period].Close);
            }

            return result;
        }

        /// <summary>
        /// Marks crossings of Value over the line stored in each item's ValueChange, writing
        /// IsRaise on the items in place: false when Value drops below the line, true when it rises
        /// above it, null otherwise.
        /// </summary>
        public static void CalcTradePoint(List<StockItem> tradePoint)
        {
            if (tradePoint == null || tradePoint.Count == 0)
            {
                return;
            }

            //第一天没有信号
            tradePoint[0].IsRaise = null;

            for (int i = 1; i < tradePoint.Count; i++)
            {
                //昨天值 >= 买入线 , 今天值 < 买入线
                if (tradePoint[i - 1].Value >= tradePoint[i - 1].ValueChange && tradePoint[i].Value < tradePoint[i].ValueChange)
                {
                    tradePoint[i].IsRaise = false;
                    continue;
                }

                //昨天值 <= 买入线 , 今天值 > 买入线
                if (tradePoint[i - 1].Value <= tradePoint[i - 1].ValueChange && tradePoint[i].Value > tradePoint[i].ValueChange)
                {
                    tradePoint[i].IsRaise = true;
                    continue;
                }

                // Equality today, or staying on the same side, gives no signal. Example: yesterday
                // 5 on a line of 5 and today 6 on a line of 5 gives true; today 5 on a line of 5
                // gives null.
                tradePoint[i].IsRaise = null;
            }
        }

        /// <summary>
        /// 按周期滚动做线性拟合，返回每个点对应的斜率
        /// </summary>
        /// <param name="source"></param>
        /// <param name="period"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        internal static double[] RollingSlope(double[] source, int period, double[] values)
        {
            int i, j;
            int n = source.Length;
            double[] result = new double[values.Length];
            List<double> passY = new List<double>();
            List<double> passX = new List<double>();
            // source only supplies the length n, while the fit reads values, which must hold at
            // least n entries; with fewer than period points the values are copied unchanged.
            if (n < period)
            {
                for (int i2 = 0; i2 < values.Length; i2++)
                {
                    result[i2] = values[i2];
                }
            }
            else if (n >= period)
            {
                // The first period-1 results copy the raw values, and result[period-1] is the
                // slope of the line fitted through the first window at x = 0 to period-1.
                for (i = 0; i < period; i++)
                {
                    passY.Add(values[i]);
                    passX.Add(i);
                    if (i < period - 1)
                    {
                        result[i] = values[i];
                    }
                }

                // Fit.Line returns the pair (intercept, slope); Item2 takes the slope.
                double tempValue = Fit.Line(passX.ToArray(), passY.ToArray()).Item2;

                result[period - 1] = tempValue;
                // The window slides one point at a time, and x keeps absolute indices, which
                // shifts the intercept but not the slope. Example: with period 3, result[3] is the
                // slope over values[1..3]. If values is longer than source, the results from index
                // n on stay 0.
                for (j = 0; j < n - 1; j++)
                {
                    if (j + period < n)
                    {
                        passY.RemoveAt(0);
                        passX.RemoveAt(0);

                        passY.Add(values[j + period]);
                        passX.Add(j + period);

                        tempValue = Fit.Line(passX.ToArray(), passY.ToArray()).Item2;

                        result[j + period] = tempValue;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gives 1 where fast moves from below slow to at or above it; index 0 and indices below
        /// period-1 are forced to 0, so no cross is reported before index period-1. slow must be at
        /// least as long as fast.
        /// </summary>
        internal static double[] CrossUp(double[] fast, double[] slow, int period)
        {
            double[] result = new double[fast.Length];
            for (var i = 0; i < fast.Length; i++)
            {
                if (i == 0)
                {
                    result[i] = 0;
                }
                else if (i < period - 1)
                {
                    result[i] = 0;
                }
                else
                {
                    if (fast[i] >= slow[i] && fast[i - 1] < slow[i - 1])
                    {
                        result[i] = 1;
                    }
                    else
                    {
                        result[i] = 0;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same test with no warm-up, so any index from 1 on can report a cross. Example: fast
        /// {1,3}, slow {2,2} gives {0,1}.
        /// </summary>
        internal static double[] CrossUp(double[] fast, double[] slow)
        {
            double[] result = new double[fast.Length];
            for (var i = 0; i < fast.Length; i++)
            {
                if (i == 0)
                {
                    result[i] = 0;
                }
                else
                {
                    if (fast[i] >= slow[i] && fast[i - 1] < slow[i - 1])
                    {
                        result[i] = 1;
                    }
                    else
                    {
                        result[i] = 0;
                    }
                }
            }
            return result;
        }

        public static double[] CalcNullableEMA(double[] values, double period)
        {
            int size = values.Length;
            double[] ema = new double[size];

            if (size >= 1)
            {
                ema[0] = 0;
                // Positions 0 to 18 are 0, index 19 seeds the average with values[19], and each
                // later position is one CalcNextEMA step; an array of 19 or fewer values comes
                // back all zero.
                for (int i = 0; i < size; i++)
                {
                    if (i > 19)
                    {
                        double EMAPre = ema[i - 1];
                        double child = values[i];
                        ema[i] = CalcNextEMA(EMAPre, child, period);
                    }
                    else if (i == 19)
                    {
                        ema[i] = values[i];
                    }
                    else
                    {
                        ema[i] = 0;
                    }
                }
            }
            return ema;
        }
    }
}
