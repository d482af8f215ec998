/*
 * Turns a list of price bars, and for some indicators a second series keyed by date, into groups
 * of chart lines. Each public Calc method takes its bars from the data dictionary, using AllKData
 * when present and DisplayKData otherwise. It builds one StockItem per bar and wraps the resulting
 * lists in ChartLine objects with a draw type, a color and a localized name. CCI, the
 * major-direction value and the 170-bar position value are computed from close, high and low
 * arrays by the static helpers below. The RZRQYE, JCJF and LGT methods instead walk a date-ordered
 * side series from AllFundData alongside the bars with one forward-only index. The class keeps no
 * state between calls, and each method returns newly built lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.FormulaEngine;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 指标公式计算
    /// </summary>
    public class BPEDefaultFormula
    {
        /// <summary>
        /// Const fields that take their values from the matching FormulaEngine constants, so they
        /// are fixed when this assembly is compiled.
        /// </summary>
        public const string BPE_RZRQYE_Name = FormulaEngine.RZRQYE;
        public const string BPE_JCJF_Name = FormulaEngine.JCJF;
        public const string BPE_LGTCG_Name = FormulaEngine.LGTCG;
        public const string DKXH_Name = FormulaEngine.DKXH;
        public const string ZLFX_Name = FormulaEngine.ZLFX;
        public BPEDefaultFormula()
        {
        }

        /// <summary>
        /// 计算MA,公式:收盘价的N日简单移动平均线
        /// </summary>
        /// <param name="period">日数</param>
        /// <param name="chartItems">参与计算数据</param>
        /// <returns></returns>
        public static List<double> MA(int period, double[] chartItems)
        {
            double maSum = 0;
            // One average comes out per full window, so the result is shorter than the input by
            // period - 1, and its first value lines up with input index period - 1. For example, 5
            // items with period 3 give 3 averages.
            int countMA = chartItems.Length - period + 1;
            if (countMA < 0)
                countMA = 0;
            List<double> dMAValue = new List<double>(countMA);

            // Fewer items than period makes countMA negative, and it is clamped to zero, so an
            // empty list comes back without reading the array.
            if (countMA == 0) { return dMAValue; }

            //第一个值
            maSum = 0.0;
            // Seeds the running sum with the first full window, so each later average costs one
            // subtraction and one addition instead of a new full sum.
            for (int i = 0; i < period; i++)
            {
                maSum += chartItems[i];
            }
            dMAValue.Add(maSum / period);

            // Slides the window one step: drops the item that leaves on the left and adds the one
            // that enters on the right. For example, 1,2,3,4,5 with period 3 gives sums 6, 9 and
            // 12, so the averages are 2, 3 and 4.
            for (int i = 0; i < countMA - 1; i++)
            {
                maSum -= chartItems[i];
                maSum += chartItems[i + period];
                dMAValue.Add(maSum / period);
            }

            return dMAValue;
        }

        /// <summary>
        /// 计算CCI指标及其均线
        /// </summary>
        /// <param name="data">指标需要的数据类型，目前只有收盘价</param>
        /// <param name="param">指标计算需要的参数：如MA需要的日数</param>
        /// <param name="indexInfo">指标的名称等详细信息</param>
        /// <returns></returns>
        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            // Starts from an empty list so that, when neither bar key is present, every output
            // line comes back empty instead of the loop below being skipped by an exception.
            List<StockItem> list = new List<StockItem>();
            if (data.ContainsKey(IndexDataType.AllKData))
            {
                list = data[IndexDataType.AllKData] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.DisplayKData))
            {
                list = data[IndexDataType.DisplayKData] as List<StockItem>;
            }

            ChartLineGroup cl = new ChartLineGroup();

            if (param == null || !param.IsNotNull())
            {
                param = new List<IndexParam>();
                indexInfo?.Params?.ForEach(o =>
                {
                    param.Add(new IndexParam() { Name = o.Name, Value = o.DefaultValue });
                });
            }

            // Fixed lengths: 50 bars for the CCI window and 10 for the smoothing of the CCI series
            // passed to CalcEMA.
            long N = 50;
            long EMA_N = 10;

            List<StockItem> cci_data = new List<StockItem>(list.Count);
            List<StockItem> cci_data_ema = new List<StockItem>(list.Count);
            List<StockItem> cci_data_Plots = new List<StockItem>(list.Count);
            List<StockItem> dataFill = new List<StockItem>(list.Count);

            // The order of these arrays matters. get_cci_data takes (close, high, low), so Value
            // fills the close slot, High fills the high slot and Low fills the low slot.
            double[] doubles_cci = list.Select(r => r.Value).ToArray();
            double[] doubles_05 = list.Select(r => r.High).ToArray();
            double[] doubles_09 = list.Select(r => r.Low).ToArray();

            // Sized to the bar count because get_cci_data writes one value per bar into this array
            // in place.
            double[] cci = new double[doubles_cci.Length];

            get_cci_data(doubles_cci, doubles_05, doubles_09, ref cci, N);
            // The ema array is read with the same index as cci in the loop below, so both must
            // cover every bar.
            var ema = DefaultAlgorithm.CalcEMA(cci, EMA_N);

            double lastValue1 = 0L;
            double lastValue2 = 0;
            double lastValue3 = 0;

            for (int i = 0; i < list.Count; i++)
            {
                var item1 = list[i];
                var data1 = new StockItem();
                var data2 = new StockItem();
                var data3 = new StockItem();
                //填充
                data1.Date = data2.Date = data3.Date = item1.Date;

                // The first bar has no predecessor for ValueChange, so all three series are pinned
                // to zero there.
                if (i == 0)
                {
                    data1.Value = 0;
                    data2.Value = 0;
                    data3.Value = 0;
                    data1.ValueChange = data2.ValueChange = 0;
                    data3.ValueChange = 0;
                }
                else
                {
                    data1.Value = cci[i];
                    data2.Value = ema[i];
                    data1.ValueChange = data1.Value - lastValue1;
                    data2.ValueChange = data2.Value - lastValue2;
                    // The third series is the gap between CCI and its smoothed line. For example,
                    // CCI 120 and smoothed 100 give 20, and the ValueChange is taken against the
                    // previous bar's gap.
                    data3.Value = cci[i] - ema[i];
                    data3.ValueChange = data3.Value - lastValue3;
                }
                // Puts CCI in Value and the smoothed CCI in ValueChange of one item, so the
                // FillArea line carries both values for each date.
                dataFill.Add(new StockItem() { Value = data1.Value, ValueChange = data2.Value, Date = data1.Date });
                cci_data.Add(data1);
                cci_data_ema.Add(data2);
                cci_data_Plots.Add(data3);

                // Keeps this bar's values so the next bar's ValueChange can be the difference from
                // them.
                lastValue1 = data1.Value;
                lastValue2 = data2.Value;
                lastValue3 = data3.Value;

            }

            // Four lines are added in this order: CCI, its smoothed line, the difference series,
            // and the fill item that pairs CCI with the smoothed value.
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_CCI), StockItems = cci_data, LineDrawType = DrawType.Line, Color = "FF00FF", TitleVisible = false });
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_CCI_MA), StockItems = cci_data_ema, LineDrawType = DrawType.Line, Color = "FF00FF", TitleVisible = false });
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_CCI_VOLUME), StockItems = cci_data_Plots, Color = "FF00FF" });
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_CCI_VOLUME), StockItems = dataFill, LineDrawType = DrawType.FillArea, Color = "FF00FF", TitleVisible = false });
            return cl;
        }

        public static void get_cci_data(double[] value_close, double[] value_high, double[] value_low, ref double[] result_cci, long long_N)
        {

            // The typical price of each bar is (high + low + close) / 3. A NaN high or low is
            // replaced by the close, so a bar missing those fields still gives a number.
            double[] doubles_typical = new double[value_close.Length];
            for (int i = 0; i < value_close.Length; i++)
            {
                double close = value_close[i];
                double low = double.IsNaN(value_low[i]) ? close : value_low[i];
                double high = double.IsNaN(value_high[i]) ? close : value_high[i];
                // Dividing by 3L promotes the long to double, so this is ordinary floating
                // division.
                doubles_typical[i] = ((high + low + close) / 3L);
            }

            // Both helpers return NaN for the first long_N - 1 entries, so those bars have no
            // defined window.
            double[] sma_of_typical = sma_data(doubles_typical, long_N);
            double[] md_of_typical = md_data(doubles_typical, long_N);

            for (int i = 0; i < value_close.Length; i++)
            {
                // CCI = (typical - SMA) / (0.015 * mean deviation). For example, with N = 3 and
                // typical prices 10, 11, 12, the SMA is 11 and the deviation is 2/3. That gives d
                // = 0.01 and diff = 1, so the CCI is 100.
                double diff = doubles_typical[i] - sma_of_typical[i];
                double d = 0.015 * md_of_typical[i];
                // A zero deviation gives 0 instead of an infinity. NaN values from the leading
                // bars without a full window also give 0, so the first long_N - 1 results are 0.
                // result_cci must be at least as long as value_close.
                result_cci[i] = d == 0L ? 0L : double.IsNaN(diff / d) ? 0 : diff / d;
            }
        }

        /**
	     * 获得MA
	     *
	     * @param data 数据
	     * @param long_N
	     * @return
	     */
        static double[] sma_data(double[] data, long long_N)
        {

            // Returns an array the same length as the input. Index i holds the mean of the long_N
            // values that end at i. For example, 2, 4, 6 with N = 2 gives NaN, 3, 5.
            double[] doubles = new double[data.Length];

            for (int i = 0; i < data.Length; i++)
            {

                // Until long_N values are available there is no full window, so these leading
                // slots get NaN.
                if (i < long_N - 1L)
                    doubles[i] = double.NaN;
                else
                {
                    double sum = 0L;

                    // Walks back from i over exactly long_N entries, so i - j never goes below
                    // zero once i >= long_N - 1.
                    for (int j = 0; j < long_N; j++)
                    {
                        double value = data[i - j];
                        if (double.IsNaN(value))
                        {
                            doubles[i] = double.NaN;
                            break;
                        }

                        sum += value;
                    }

                    doubles[i] = sum / long_N;
                }

            }

            return doubles;

        }

        /**
         * 获得平均偏差
         *
         * @param data
         * @param long_N
         * @return
         */
        static double[] md_data(double[] data, long long_N)
        {

            // Mean absolute deviation over the same trailing window as sma_data, found in two
            // passes: first the window mean, then the average distance of each value from that
            // mean.
            double[] doubles = new double[data.Length];

            for (int i = 0; i < data.Length; i++)
            {

                // The continue is needed because the passes below would index before the start of
                // the array for the leading entries.
                if (i < long_N - 1L)
                {
                    doubles[i] = double.NaN;
                    continue;
                }
                double sum = 0;
                for (int j = 0; j < long_N; j++)
                {
                    double value = data[i - j];
                    if (double.IsNaN(value))
                    {
                        doubles[i] = double.NaN;
                        break;
                    }

                    sum += value;
                }

                // For example, a window of 10, 11, 12 has mean 11 and distances 1, 0, 1, which
                // gives 2/3.
                double data_average = sum / long_N;
                // The running sum is reused for the second pass, so it must be reset after the
                // mean is taken.
                sum = 0d;
                for (int j = 0; j < long_N; j++)
                {
                    double value = data[i - j];
                    if (double.IsNaN(value))
                    {
                        doubles[i] = double.NaN;
                        break;
                    }

                    sum += Math.Abs(value - data_average);
                }

                doubles[i] = sum / long_N;

            }

            return doubles;
        }

        /// <summary>
        /// 融资融券余额统计
        /// </summary>
        /// <param name="indexInfo">指标的名称等详细信息</param>
        /// <param name="param">指标计算需要的参数：如MA需要的日数</param>
        /// <param name="data">指标需要的数据类型，目前只有收盘价</param>
        /// <returns></returns>
        public static ChartLineGroup CalcRZRQYE(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            StockItem itemRZ;
            StockItem itemRQ;

            ChartLineGroup cl = new ChartLineGroup();

            List<StockItem> list = new List<StockItem>();
            List<Model.HttpModel.StockTrendItem> listSrc = new List<Model.HttpModel.StockTrendItem>();
            List<StockItem> listRZRQ = new List<StockItem>();

            // The side series comes from AllFundData as StockTrendItem objects. The bars are still
            // taken from AllKData or DisplayKData.
            if (data.ContainsKey(IndexDataType.AllFundData))
            {
                listSrc = data[IndexDataType.AllFundData] as List<Model.HttpModel.StockTrendItem>;
            }
            if (data.ContainsKey(IndexDataType.AllKData))
            {
                list = data[IndexDataType.AllKData] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.DisplayKData))
            {
                list = data[IndexDataType.DisplayKData] as List<StockItem>;
            }

            List<StockItem> lstRZValues = new List<StockItem>();
            List<StockItem> lstRQValues = new List<StockItem>();

            // Without a side series the method returns a group with no lines.
            if (!listSrc.IsNull())
            {
                // The date merge below only moves forward, so listRZRQ must end up in ascending
                // date order. Reading the source from its last entry gives that order when the
                // source lists newest first.
                for (int i = listSrc.Count - 1; i > -1; i--)
                {
                    Model.HttpModel.StockTrendItem item = listSrc[i];
                    // Value is the sum of the rzye and rqye fields. The rzrqzb field goes into
                    // ValueChange and the agszbhxs field into Volumn, and the text-to-number
                    // conversions are called with 0 as their argument.
                    StockItem sfilter = new StockItem()
                    {
                        Date = DateTimeUtil.GetCurrentCultureDate(item.tradedate, "yyyyMMdd"),
                        Value = item.rzye.ToDouble(0) + item.rqye.ToDouble(0),
                        ValueChange = item.rzrqzb.ToDouble(0),
                        Volumn = item.agszbhxs.ToDouble(0)
                    };
                    listRZRQ.Add(sfilter);
                }
            }
            else
            {
                return cl;
            }
            double lastValue = 0;
            double lastOtherValue = 0;
            // This index is shared across all bars: each side entry is read at most once, and bars
            // and side entries are both expected in ascending date order.
            int index = 0;
            for (int i = 0; i < list.Count; i++)
            {
                StockItem item = list[i];

                itemRZ = new StockItem();
                itemRQ = new StockItem();
                itemRZ.Date = itemRQ.Date = item.Date;
                double volume = 0;
                double volume2 = 0;
                // Side entries dated before the bar hit neither branch and are passed over. An
                // equal date is read and consumed. A later date stops the scan without consuming
                // the entry, so this bar gets zeros and the entry is kept for a later bar.
                for (; index < listRZRQ.Count; index++)
                {
                    if (item.Date == listRZRQ[index].Date)
                    {
                        itemRZ.Value = listRZRQ[index].Value;
                        // Both output items take the same combined value here. What sets the two
                        // apart is Volumn, filled below from volume and volume2, and the
                        // IsEmptyItem tests.
                        itemRQ.Value = listRZRQ[index].Value;
                        volume = listRZRQ[index].Value;
                        volume2 = listRZRQ[index].ValueChange;
                        itemRZ.ValueChange = itemRZ.Value - lastValue;
                        itemRQ.ValueChange = itemRQ.Value - lastOtherValue;
                        // The first item is flagged empty when the combined value is zero, and the
                        // second when the ValueChange field is zero.
                        itemRZ.IsEmptyItem = listRZRQ[index].Value == 0;
                        itemRQ.IsEmptyItem = listRZRQ[index].ValueChange == 0;
                        index++;
                        break;
                    }
                    else if (item.Date < listRZRQ[index].Date)
                    {
                        itemRZ.Value = 0;
                        itemRQ.Value = 0;
                        volume = 0;
                        volume2 = 0;
                        itemRZ.ValueChange = itemRZ.Value - lastValue;
                        itemRQ.ValueChange = itemRQ.Value - lastOtherValue;
                        itemRZ.IsEmptyItem = true;
                        itemRQ.IsEmptyItem = true;
                        break;
                    }

                }
                // Reaching Count means the side series is used up. Bumping the index past Count
                // sends every later bar to the zero branch below. For example, with bars D1, D2,
                // D3, D4 and side dates D2, D3: D1 gets zeros, D2 and D3 match, and D4 lands in
                // the zero branch.
                if (index == listRZRQ.Count)
                {
                    index++;

                }
                else if (index > listRZRQ.Count)
                {
                    itemRZ.Value = 0;
                    itemRQ.Value = 0;
                    volume = 0;
                    volume2 = 0;
                    itemRZ.ValueChange = itemRZ.Value - lastValue;
                    itemRQ.ValueChange = itemRQ.Value - lastOtherValue;
                    itemRZ.IsEmptyItem = true;
                    itemRQ.IsEmptyItem = true;
                }
                // The last bar is always flagged IsRaise and IsEmptyItem, whatever data it
                // matched.
                if ((list.Count - 1) == i)
                {
                    itemRZ.IsRaise = itemRQ.IsRaise = true;
                    itemRZ.IsEmptyItem = itemRQ.IsEmptyItem = true;
                }
                lastValue = itemRZ.Value;
                lastOtherValue = itemRQ.Value;
                // The first item's Volumn carries the combined value, and the second item's
                // carries the ValueChange field of the side entry.
                itemRZ.Volumn = volume;
                itemRQ.Volumn = volume2;
                lstRZValues.Add(itemRZ);
                lstRQValues.Add(itemRQ);
            }
            cl.Lines.Add(new ChartLine()
            {
                LineName = LanguageHelper.GetText(UniqueCode.IDS_RZ),
                StockItems = lstRZValues,
                LineDrawType = DrawType.BarGraph,
                Color = "FFFF66",
                TitleVisible = true
            });

            cl.Lines.Add(new ChartLine()
            {
                LineName = LanguageHelper.GetText(UniqueCode.IDS_RQ),
                StockItems = lstRQValues,
                LineDrawType = DrawType.ColorStick,
                Color = "FFEB913C",
                TitleVisible = true
            });

            return cl;
        }

        /// <summary>
        /// 机构键范统计
        /// </summary>
        /// <param name="indexInfo">指标的名称等详细信息</param>
        /// <param name="param">指标计算需要的参数：如MA需要的日数</param>
        /// <param name="data">指标需要的数据类型，目前只有收盘价</param>
        /// <returns></returns>
        public static ChartLineGroup CalcJCJF(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup cl = new ChartLineGroup();
            List<StockItem> list = new List<StockItem>();
            // Here the side series is read as MagicWaveHisInfo objects. Its entries are taken in
            // list order, so the source itself must already be in ascending date order for the
            // merge below.
            List<MagicWaveHisInfo> listSrc = new List<MagicWaveHisInfo>();

            if (data.ContainsKey(IndexDataType.AllFundData))
            {
                listSrc = data[IndexDataType.AllFundData] as List<MagicWaveHisInfo>;
            }

            if (data.ContainsKey(IndexDataType.AllKData))
            {
                list = data[IndexDataType.AllKData] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.DisplayKData))
            {
                list = data[IndexDataType.DisplayKData] as List<StockItem>;
            }

            List<StockItem> listTotal = new List<StockItem>();

            if (!listSrc.IsNull())
            {
                for (int i = 0; i < listSrc.Count; i++)
                {
                    MagicWaveHisInfo item = listSrc[i];
                    // Value takes iWaveType and ValueChange takes iStrongPoint. The integer date
                    // is converted through its string form.
                    StockItem sItem = new StockItem()
                    {
                        Date = DateTimeUtil.ConvertFromDate(item.iDate.ToString()),
                        Value = item.iWaveType,
                        ValueChange = item.iStrongPoint,
                    };
                    listTotal.Add(sItem);
                }
            }
            else
            {
                return cl;
            }

            List<StockItem> lstMaxValues = new List<StockItem>(list.Count);
            List<StockItem> lstMinValues = new List<StockItem>(list.Count);
            List<StockItem> lstZeroValues = new List<StockItem>(list.Count);
            List<StockItem> lstVolumns = new List<StockItem>(list.Count);

            // Forward-only index shared across bars, as in the RZRQYE method: earlier side entries
            // are passed over, an equal date is consumed, and a later date leaves the bar at zero.
            int index = 0;

            foreach (StockItem item in list)
            {
                StockItem mItem = new StockItem();
                StockItem minItem = new StockItem();
                StockItem zItem = new StockItem();
                StockItem itemVolume = new StockItem();
                mItem.Date = minItem.Date = zItem.Date = itemVolume.Date = item.Date;

                for (; index < listTotal.Count; index++)
                {
                    if (item.Date == listTotal[index].Date)
                    {
                        itemVolume.Value = listTotal[index].Value;
                        itemVolume.ValueChange = listTotal[index].ValueChange;
                        index++;
                        break;
                    }
                    else if (item.Date < listTotal[index].Date)
                    {
                        itemVolume.Value = 0;
                        itemVolume.ValueChange = 0;
                        break;
                    }
                }
                if (index > listTotal.Count)
                {
                    itemVolume.Value = 0;
                    itemVolume.ValueChange = 0;
                }
                // Three fixed levels are set on every bar: 200, 180 and 20.
                mItem.Value = 200;
                mItem.ValueChange = 0;
                minItem.Value = 180;
                minItem.ValueChange = 0;
                zItem.Value = 20;
                zItem.ValueChange = 0;

                // The list names don't match their contents: lstMaxValues holds the 180 items,
                // lstMinValues the 20 items and lstZeroValues the 200 items. The lines below pick
                // the lists by name.
                lstMaxValues.Add(minItem);
                lstMinValues.Add(zItem);
                lstZeroValues.Add(mItem);
                lstVolumns.Add(itemVolume);
            }

            cl.Lines.Add(new ChartLine()
            {
                LineName = LanguageHelper.GetText(UniqueCode.IDS_JCJF_MAX),
                StockItems = lstZeroValues,
                LineDrawType = DrawType.Line,
                Color = "FF00FF",
                TitleVisible = false
            });

            cl.Lines.Add(new ChartLine()
            {
                LineName = LanguageHelper.GetText(UniqueCode.IDS_JCJF_VOLUMN2),
                StockItems = lstVolumns,
                LineDrawType = DrawType.Stick,
                Color = "FF00FF",
                TitleVisible = true
            });

            cl.Lines.Add(new ChartLine()
            {
                LineName = LanguageHelper.GetText(UniqueCode.IDS_JCJF_COLD),
                StockItems = lstMaxValues,
                LineDrawType = DrawType.Dot,
                Color = "00FF8C",
                TitleVisible = false
            });
            cl.Lines.Add(new ChartLine()
            {
                LineName = LanguageHelper.GetText(UniqueCode.IDS_JCJF_HOT),
                StockItems = lstMinValues,
                LineDrawType = DrawType.Dot,
                Color = "0096FF",
                TitleVisible = false
            });

            return cl;
        }

        /// <summary>
        /// 陆股通持股统计
        /// </summary>
        /// <param name="indexInfo">指标的名称等详细信息</param>
        /// <param name="param">指标计算需要的参数：如MA需要的日数</param>
        /// <param name="data">指标需要的数据类型，目前只有收盘价</param>
        /// <returns></returns>
        public static ChartLineGroup CalcLGT(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            StockItem itemLGT;
            StockItem itemLGTOther;

            ChartLineGroup cl = new ChartLineGroup();

            List<StockItem> list = new List<StockItem>();
            List<HSHKPositionKline> listSrc = new List<HSHKPositionKline>();
            List<StockItem> listLGT = new List<StockItem>();

            if (data.ContainsKey(IndexDataType.AllFundData))
            {
                listSrc = data[IndexDataType.AllFundData] as List<HSHKPositionKline>;
            }
            if (data.ContainsKey(IndexDataType.AllKData))
            {
                list = data[IndexDataType.AllKData] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.DisplayKData))
            {
                list = data[IndexDataType.DisplayKData] as List<StockItem>;
            }

            List<StockItem> lstRZValues = new List<StockItem>();
            List<StockItem> lstRQValues = new List<StockItem>();

            if (!listSrc.IsNull())
            {
                // The side series is taken in list order, so HSHKPositionKline entries must
                // already be in ascending date order.
                for (int i = 0; i < listSrc.Count; i++)
                {
                    HSHKPositionKline item = listSrc[i];
                    // ValueChange is lPosition divided by lLtg in double arithmetic. A zero lLtg
                    // gives infinity, or NaN when lPosition is also zero, rather than an
                    // exception.
                    StockItem sfilter = new StockItem()
                    {
                        Date = DateTimeUtil.ConvertFromDate(item.iDate.ToString()),
                        Value = item.lPosition,
                        ValueChange = (double)item.lPosition / item.lLtg,
                    };
                    listLGT.Add(sfilter);
                }
            }
            else
            {
                return cl;
            }

            double lastValue = 0;
            double lastOtherValue = 0;
            // Forward-only index shared across bars, with the same matching rules as the RZRQYE
            // method: earlier entries are passed over, an equal date is consumed and a later date
            // gives zeros.
            int index = 0;

            for (int i = 0; i < list.Count; i++)
            {
                StockItem item = list[i];

                itemLGT = new StockItem();
                itemLGTOther = new StockItem();
                itemLGT.Date = itemLGTOther.Date = item.Date;
                double volume = 0;
                double volume2 = 0;
                for (; index < listLGT.Count; index++)
                {
                    if (item.Date == listLGT[index].Date)
                    {
                        itemLGT.Value = listLGT[index].Value;
                        itemLGTOther.Value = listLGT[index].Value;
                        volume = listLGT[index].Value;
                        volume2 = listLGT[index].ValueChange;
                        itemLGT.ValueChange = itemLGT.Value - lastValue;
                        itemLGTOther.ValueChange = itemLGTOther.Value - lastOtherValue;
                        // The empty tests are the reverse of the RZRQYE method: the first item is
                        // flagged by a zero ratio, and the second by a zero position.
                        itemLGT.IsEmptyItem = listLGT[index].ValueChange == 0;
                        itemLGTOther.IsEmptyItem = listLGT[index].Value == 0;
                        index++;
                        break;
                    }
                    else if (item.Date < listLGT[index].Date)
                    {
                        itemLGT.Value = 0;
                        itemLGTOther.Value = 0;
                        volume = 0;
                        volume2 = 0;
                        itemLGT.ValueChange = itemLGT.Value - lastValue;
                        itemLGTOther.ValueChange = itemLGTOther.Value - lastOtherValue;
                        itemLGT.IsEmptyItem = true;
                        itemLGTOther.IsEmptyItem = true;
                        break;
                    }
                }
                // Moving past Count marks the side series as used up, so every remaining bar takes
                // the zero branch.
                if (index == listLGT.Count)
                {
                    index++;
                }
                else if (index > listLGT.Count)
                {
                    itemLGT.Value = 0;
                    itemLGTOther.Value = 0;
                    volume = 0;
                    volume2 = 0;
                    itemLGT.ValueChange = itemLGT.Value - lastValue;
                    itemLGTOther.ValueChange = itemLGTOther.Value - lastOtherValue;
                    itemLGT.IsEmptyItem = true;
                    itemLGTOther.IsEmptyItem = true;
                }
                // The last bar is always flagged IsRaise and IsEmptyItem.
                if ((list.Count - 1) == i)
                {
                    itemLGT.IsRaise = itemLGTOther.IsRaise = true;
                    itemLGTOther.IsEmptyItem = itemLGT.IsEmptyItem = true;
                }
                lastValue = itemLGT.Value;
                lastOtherValue = itemLGTOther.Value;
                // The first item's Volumn carries the position, and the second item's carries the
                // ratio.
                itemLGT.Volumn = volume;
                itemLGTOther.Volumn = volume2;
                lstRZValues.Add(itemLGT);
                lstRQValues.Add(itemLGTOther);
            }

            cl.Lines.Add(new ChartLine()
            {
                LineName = LanguageHelper.GetText(UniqueCode.IDS_LGT_LGT),
                StockItems = lstRZValues,
                LineDrawType = DrawType.BarGraph,
                Color = "FFFF66",
                TitleVisible = true
            });

            cl.Lines.Add(new ChartLine()
            {
                LineName = LanguageHelper.GetText(UniqueCode.IDS_LGT_POINT),
                StockItems = lstRQValues,
                LineDrawType = DrawType.ColorStick,
                Color = "FFEB913C",
                TitleVisible = true
            });
            return cl;

        }

        /// <summary>
        /// 大方向统计
        /// </summary>
        /// <param name="indexInfo">指标的名称等详细信息</param>
        /// <param name="param">指标计算需要的参数：如MA需要的日数</param>
        /// <param name="data">指标需要的数据类型，目前只有收盘价</param>
        /// <returns></returns>
        public static ChartLineGroup CalcMajorDirection(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup cl = new ChartLineGroup();
            var list = new List<StockItem>();


            if (data.ContainsKey(IndexDataType.AllKData))
            {
                list = data[IndexDataType.AllKData] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.DisplayKData))
            {
                list = data[IndexDataType.DisplayKData] as List<StockItem>;
            }
            List<StockItem> itemLGTFill = new List<StockItem>(list.Count);

            // When AllFundData holds a BullBearTrendSigParam list, its values are used directly
            // and the price-based calculation further down is skipped.
            if (data.ContainsKey(IndexDataType.AllFundData))
            {
                List<BullBearTrendSigParam> listSrc = data[IndexDataType.AllFundData] as List<BullBearTrendSigParam>;
                if (listSrc != null)
                {
                    // Sorting by date lets the signals be matched to bars by position, counted
                    // back from the newest end.
                    listSrc = listSrc.OrderBy(item => item.Date).ToList();
                    int lengthIndex = -1;
                    // lengthIndex is the bar count minus the signal count, and n is its size
                    // without sign.
                    lengthIndex = list.Count - listSrc.Count;
                    int n = Math.Abs(lengthIndex);
                    for (int i = 0; i < list.Count; i++)
                    {
                        StockItem item1 = list[i].Clone();
                        // With more signals than bars, the first n signals are skipped so the last
                        // bar meets the last signal. For example, 3 bars and 5 signals map bars 0
                        // to 2 onto signals 2 to 4.
                        if (lengthIndex < 0)
                        {
                            item1.Value = listSrc[i + n].mSigParam[KeyName.Value.ToString()];
                        }
                        else
                        {
                            // With more bars than signals, only the last bars get a signal. For
                            // example, 5 bars and 3 signals map bars 2 to 4 onto signals 0 to 2.
                            // Bars 0 and 1 keep the Value they had after Clone.
                            if (i - lengthIndex >= 0)
                                item1.Value = listSrc[i - n].mSigParam[KeyName.Value.ToString()];
                        }
                        itemLGTFill.Add(item1);
                    }

                    cl.Lines.Add(new ChartLine()
                    {
                        LineName = string.Empty,
                        StockItems = itemLGTFill,
                        LineDrawType = DrawType.VerticalLine,
                        Color = "FF00FF",
                        TitleVisible = true
                    });
                    // This path returns right after mapping the signals, so ValueChange is left as
                    // the cloned bars carry it.
                    return cl;
                }
            }
            // Price-based path. Each bar is weighted to (2 * close + high + low) / 4. That series
            // is passed to CalcEMA with 13 and with 34, the two results are subtracted, and the
            // difference is passed to CalcEMA again with 5.
            var close = list.Select(r => r.Close).ToArray();

            var high = list.Select(r => r.High).ToArray();
            var low = list.Select(r => r.Low).ToArray();
            double[] MavsData = new double[close.Length];
            get_mav_data(close, high, low, ref MavsData);
            var emavsData1 = DefaultAlgorithm.CalcEMA(MavsData, 13);
            var emavsData2 = DefaultAlgorithm.CalcEMA(MavsData, 34);
            double[] differ = new double[MavsData.Length];
            get_differ(emavsData1, emavsData2, ref differ);
            var emavsData3 = DefaultAlgorithm.CalcEMA(differ, 5d);
            double[] mavsData3 = new double[differ.Length];
            for (int i = 0; i < differ.Length; i++)
            {
                // The scale 2.00 * 3.8 equals 7.6. For example, a difference of 1.5 with a
                // smoothed value of 1.0 gives 7.6 * 0.5 = 3.8.
                mavsData3[i] = 2.00 * ((double)(differ[i] - emavsData3[i])) * (double)3.8;
            }

            double lastValue = 0.0;
            int index = 0;
            foreach (StockItem item in list)
            {
                var dataFill = new StockItem();
                dataFill.Date = item.Date;
                dataFill.Value = mavsData3[index];
                // The first bar has no predecessor, so its ValueChange is left at the StockItem
                // default.
                if (index > 0)
                {
                    dataFill.ValueChange = dataFill.Value - lastValue;
                }
                itemLGTFill.Add(dataFill);
                lastValue = dataFill.Value;
                index++;
            }

            cl.Lines.Add(new ChartLine()
            {
                LineName = string.Empty,
                StockItems = itemLGTFill,
                LineDrawType = DrawType.VerticalLine,
                Color = "FF00FF",
                TitleVisible = true
            });

            return cl;
        }

        /// <summary>
        /// 大方向mav通道中间的值
        /// </summary>
        public static void get_mav_data(double[] value_close, double[] value_high, double[] value_low, ref double[] result_mav)
        {

            // result_mav must be at least as long as value_close, and the high and low arrays must
            // be too. For example, close 10, high 12 and low 8 give (20 + 8 + 12) / 4 = 10. A NaN
            // high or low falls back to the close.
            for (int i = 0; i < value_close.Length; i++)
            {
                double close_b = value_close[i];
                double low_b = double.IsNaN(value_low[i]) ? close_b : value_low[i];
                double high_b = double.IsNaN(value_high[i]) ? close_b : value_high[i];
                result_mav[i] = (close_b * 2.0 + low_b + high_b) / 4.00;
            }
        }

        /// <summary>
        /// 均差
        /// </summary>
        public static void get_differ(double[] value_first, double[] value_second, ref double[] result_differ)
        {
            // Element-wise first minus second. Both inputs and the result need at least
            // value_first.Length entries.
            for (int i = 0; i < value_first.Length; i++)
            {
                result_differ[i] = value_first[i] - value_second[i];
            }
        }

        /// <summary>
        /// 计算强弱信号,大龙过海
        /// </summary>
        /// <param name="data">指标需要的数据类型，目前只有收盘价</param>
        /// <param name="param">指标计算需要的参数：如MA需要的日数</param>
        /// <param name="indexInfo">指标的名称等详细信息</param>
        /// <returns></returns>
        public static ChartLineGroup CalcDragonThrougthSea(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup cl = new ChartLineGroup();
            List<StockItem> list = new List<StockItem>();

            if (data.ContainsKey(IndexDataType.AllKData))
            {
                list = data[IndexDataType.AllKData] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.DisplayKData))
            {
                list = data[IndexDataType.DisplayKData] as List<StockItem>;
            }

            List<StockItem> lstValues = new List<StockItem>(list.Count);
            List<StockItem> lstValues1 = new List<StockItem>();
            List<StockItem> lstValues2 = new List<StockItem>();
            List<StockItem> lstValues3 = new List<StockItem>();

            // The argument order sets the roles inside get_hhv_data. The lows go into its close
            // slot, the closes into its high slot and the highs into its low slot, so the window
            // maximum is taken over closes and the window minimum over highs.
            var doubles_10 = list.Select(r => r.Low).ToArray();
            var doubles_05 = list.Select(r => r.Close).ToArray();
            var doubles_09 = list.Select(r => r.High).ToArray();
            double[] result = new double[doubles_10.Length];
            
            get_hhv_data(doubles_10, doubles_05, doubles_09, ref result);
            // The first bar's ValueChange stays at the StockItem default. Later bars get the
            // change from the previous value.
            double lastValue = 0.0;
            int index = 0;
            foreach (StockItem item in list)
            {
                var dataFill = new StockItem();
                dataFill.Date = item.Date;
                dataFill.Value = result[index];
                if (index > 0)
                {
                    dataFill.ValueChange = dataFill.Value - lastValue;
                }
                index++;
                lastValue = dataFill.Value;
                lstValues.Add(dataFill);

                // Three fixed reference levels are drawn as dotted lines: 20, 50 and 80.
                StockItem dataFill1 = new StockItem() { Date = item.Date, Value = 20, ValueChange = 0 };
                lstValues1.Add(dataFill1);

                StockItem dataFill2 = new StockItem() { Date = item.Date, Value = 50, ValueChange = 0 };
                lstValues2.Add(dataFill2);

                StockItem dataFill3 = new StockItem() { Date = item.Date, Value = 80, ValueChange = 0 };
                lstValues3.Add(dataFill3);
            }
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_DTS_RSV), StockItems = lstValues, LineDrawType = DrawType.Line, Color = "A060D0", TitleVisible = true });
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_DTS_SLOW), StockItems = lstValues1, LineDrawType = DrawType.Dot, Color = "FF00E9", TitleVisible = true });
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_DTS_MIDDLE), StockItems = lstValues2, LineDrawType = DrawType.Dot, Color = "FF8C82", TitleVisible = true });
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_DTS_FAST), StockItems = lstValues3, LineDrawType = DrawType.Dot, Color = "00FF00", TitleVisible = true });
            return cl;
        }

        /// <summary>
        /// For each bar this computes 100 - 100 * (H - C) / (H - L). H and L come from up to 170
        /// trailing bars. For example, H 20, L 10 and C 15 give 50. When H equals L, the result
        /// is 0.
        /// </summary>
        public static void get_hhv_data(double[] value_close, double[] value_high, double[] value_low, ref double[] result_hhv)
        {
            for (int i = 0; i < value_close.Length; i++)
            {
                double close_b = value_close[i];
                // Each bar rescans up to 170 entries for both extremes, so the work grows with bar
                // count times 170.
                double high_b = get_highWithDay(170, i, value_high);
                double low_b = get_lowWithDay(170, i, value_low);
                result_hhv[i] = high_b == low_b ? 0 : 100 - 100 * (high_b - close_b) / (high_b - low_b);
            }

        }

        /**
	     * 获得n天以来最高值
	     *
	     * @param dayBefore
	     * @param nowIndex
	     * @param klineData
	     * @return
	     */
        public static double get_highWithDay(int dayBefore, int nowIndex, double[] klineData)
        {

            // Starting from MinValue lets the first element read always replace it. With dayBefore
            // 0 or less the first branch runs no iterations, and MinValue is returned.
            double max = double.MinValue;

            // When at least dayBefore entries exist up to nowIndex, exactly dayBefore of them are
            // scanned. For example, dayBefore 3 at nowIndex 5 scans indices 5, 4 and 3. Otherwise
            // every entry from 0 to nowIndex is scanned.
            if (nowIndex + 1 > dayBefore)
            {
                for (int i = nowIndex; i > nowIndex - dayBefore; i--)
                {
                    max = max > klineData[i] ? max : klineData[i];
                }
            }
            else
            {
                for (int i = 0; i <= nowIndex; i++)
                {
                    max = max > klineData[i] ? max : klineData[i];
                }
            }

            return max;
        }

        /**
	     * 获得n天以来最低值
	     *
	     * @param dayBefore
	     * @param nowIndex
	     * @param klineData
	     * @return
	     */
        public static double get_lowWithDay(int dayBefore, int nowIndex, double[] klineData)
        {

            // Mirror of get_highWithDay. The variable named max holds the running minimum and
            // starts at MaxValue, so the first element read always replaces it.
            double max = double.MaxValue;

            // Same window choice as in get_highWithDay: the last dayBefore entries when that many
            // exist, otherwise every entry from 0 to nowIndex.
            if (nowIndex + 1 > dayBefore)
            {
                for (int i = nowIndex; i > nowIndex - dayBefore; i--)
                {
                    max = max < klineData[i] ? max : klineData[i];
                }
            }
            else
            {
                for (int i = 0; i <= nowIndex; i++)
                {
                    max = max < klineData[i] ? max : klineData[i];
                }
            }
            return max;
        }

        /// <summary>
        /// 计算强弱信号,悠闲信号
        /// </summary>
        /// <param name="data">指标需要的数据类型，目前只有收盘价</param>
        /// <param name="param">指标计算需要的参数：如MA需要的日数</param>
        /// <param name="indexInfo">指标的名称等详细信息</param>
        /// <returns></returns>
        public static ChartLineGroup CalcLeisureSignal(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup cl = new ChartLineGroup();
            List<StockItem> list = new List<StockItem>();

            if (data.ContainsKey(IndexDataType.AllKData))
            {
                list = data[IndexDataType.AllKData] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.DisplayKData))
            {
                list = data[IndexDataType.DisplayKData] as List<StockItem>;
            }

            List<StockItem> lstValues = new List<StockItem>(list.Count);
            List<StockItem> lstItems1 = new List<StockItem>();
            List<StockItem> lstItems2 = new List<StockItem>();
            List<StockItem> lstItems3 = new List<StockItem>();

            var doubles_10 = list.Select(r => r.Close).ToArray();
            // The closes are passed to CalcEMAClose with 4. The private get_mav_data overload
            // adjusts the closes, and that result is passed to CalcNullableEMA with 35. The two
            // CalcIsGreater calls then compare those two series both ways, each with 20 as an
            // argument.
            var closeData = DefaultAlgorithm.CalcEMAClose(list, 4d);
            double[] llvData1 = new double[doubles_10.Length];
            get_mav_data(doubles_10, ref llvData1);
            var emaData = DefaultAlgorithm.CalcNullableEMA(llvData1, 35d);
            var vvvData = DefaultAlgorithm.CalcIsGreater(closeData, emaData, 20);
            var hhvData = DefaultAlgorithm.CalcIsGreater(emaData, closeData, 20);
            double lastValue = 0.0;
            int index = 0;
            foreach (StockItem item in list)
            {
                var dataFill1 = new StockItem();
                var dataFill2 = new StockItem();
                var dataFill3 = new StockItem();
                var dataFill = new StockItem();
                dataFill1.Date = dataFill2.Date = dataFill3.Date = dataFill.Date = item.Date;

                // The first flag wins: a bar flagged in vvvData gets 1 even when hhvData is
                // flagged too, a bar flagged only in hhvData gets -1, and any other bar gets 0.
                if (vvvData[index] == 1)
                {
                    dataFill.Value = 1;
                }
                else if (hhvData[index] == 1)
                {
                    dataFill.Value = -1;
                }
                else
                {
                    dataFill.Value = 0;
                }

                // lastValue keeps the latest nonzero signal and is written into Volumn, so bars
                // with no signal carry the previous direction forward. For example, signals 1, 0,
                // 0, -1, 0 give Volumn 1, 1, 1, -1, -1.
                if (dataFill.Value != 0)
                {
                    lastValue = dataFill.Value;
                }
                // ValueChange is the constant 2 on every signal bar, not a difference between
                // bars.
                dataFill.ValueChange = 2;
                dataFill.Volumn = lastValue;
                lstValues.Add(dataFill);

                // Fixed levels per bar: 200 goes to lstItems3 (the BASE line), 180 to lstItems2
                // (the COLD line) and 20 to lstItems1 (the HOT line).
                dataFill3.Value = 200;
                dataFill2.Value = 180;
                dataFill1.Value = 20;

                index++;

                lstItems1.Add(dataFill1);
                lstItems2.Add(dataFill2);
                lstItems3.Add(dataFill3);
            }
            cl.Lines.Add(new ChartLine() { LineName = string.Empty, StockItems = lstValues, LineDrawType = DrawType.Stick, Color = "FF00FF", TitleVisible = true });
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_LEISURE_HOT), StockItems = lstItems1, LineDrawType = DrawType.Dot, Color = "0096FF", TitleVisible = false });
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_LEISURE_COLD), StockItems = lstItems2, LineDrawType = DrawType.Dot, Color = "00FF8C", TitleVisible = false });
            cl.Lines.Add(new ChartLine() { LineName = LanguageHelper.GetText(UniqueCode.IDS_LEISURE_BASE), StockItems = lstItems3, LineDrawType = DrawType.Line, Color = "FF00FF", TitleVisible = false });
            return cl;
        }

        /// <summary>
        /// Private overload picked by its two-parameter signature, separate from the public
        /// four-parameter get_mav_data. result must be at least as long as data.
        /// </summary>
        private static void get_mav_data(double[] data, ref double[] result)
        {

            double[] doubles = DefaultAlgorithm.CalcIsGreater(data, 20, data);

            for (int i = 0; i < doubles.Length; i++)
            {

                double value = doubles[i];

                // Each entry from CalcIsGreater is multiplied by 10 and added to the original
                // value. For example, an entry of 1 with a close of 12.5 gives 22.5, and an entry
                // of 0 leaves the close unchanged.
                result[i] = value * 10 + data[i];
            }

        }

    }

}
