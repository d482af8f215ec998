/*
 * Builds MACD chart line groups from a series of bars. Each of the two static methods walks the
 * bars once and carries the previous EMAs, DEA and histogram value forward from bar to bar. Each
 * emits a diff line, a DEA line and a stick-drawn histogram, with a per-bar change value on every
 * point. CalcMACD takes its periods and colors from the passed params, or from the index's own
 * params, and for the 6-hour K-line period also emits a dot line of buy/sell points built from
 * close averages and diff/DEA crossings. CalcMACDOptimal takes its three periods from a
 * cloud-parameter object in the data dictionary.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 类名：MacdDefaultFormula
    /// 描述：保存MACD指标计算公式
    /// 修改时间：2023年3月3日16:11:00
    /// </summary>
    public class MacdDefaultFormula
    {
        public const string CodeOtName = "MACD_OT";
        /// <summary>
        /// Reads bars from the StockItems entry, or else from the IndexItem entry; with neither key
        /// the loop runs zero times and the three lines come back with no points.
        /// </summary>
        public static ChartLineGroup CalcMACD(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            List<StockItem> items = new List<StockItem>();
            if (data.ContainsKey(IndexDataType.StockItems))
            {
                items = data[IndexDataType.StockItems] as List<StockItem>;
            }
            else if (data.ContainsKey(IndexDataType.IndexItem))
            {
                items = data[IndexDataType.IndexItem] as List<StockItem>;
            }
            // When no params are passed, copies the index's own params so that index-level periods
            // and colors still apply; a null indexInfo leaves the list empty and the defaults
            // below stand.
            if (param == null || !param.IsNotNullAndEmpty())
            {
                param = new List<IndexParam>();
                indexInfo?.Params?.ForEach(t => param.Add(t));
            }
            ChartLineGroup group = new ChartLineGroup();
            // Defaults of 12/24/9 and the theme colors are used for any period that the params do
            // not name.
            double short_num = 12;
            string short_color = ChartColor.DiffLine;
            double long_num = 24;
            string long_color = ChartColor.DELine;
            double mid_num = 9;
            string mid_color = ChartColor.MACDBlock;
            if (param != null && param.IsNotNullAndEmpty())
            {
                foreach (var item in param)
                {
                    // Names match case-insensitively through ToUpper. A Value of 0 counts as unset
                    // and falls back to DefaultValue, a blank Color keeps the default, and a
                    // repeated name overwrites the earlier one.
                    if (item.Name.ToUpper().Equals("SHORT"))
                    {
                        short_num = (item.Value == 0 ? item.DefaultValue : item.Value);
                        if (!string.IsNullOrEmpty(item.Color))
                        {
                            short_color = item.Color;
                        }
                    }
                    else if (item.Name.ToUpper().Equals("LONG"))
                    {
                        long_num = (item.Value == 0 ? item.DefaultValue : item.Value);
                        if (!string.IsNullOrEmpty(item.Color))
                        {
                            long_color = item.Color;
                        }
                    }
                    else if (item.Name.ToUpper().Equals("MID"))
                    {
                        mid_num = (item.Value == 0 ? item.DefaultValue : item.Value);
                        if (!string.IsNullOrEmpty(item.Color))
                        {
                            mid_color = item.Color;
                        }
                    }
                }
            }
            // The label shows the resolved periods; for example, the defaults give "EMA(12,24,9)".
            group.Cycle = $"EMA({short_num},{long_num},{mid_num})";
            List<StockItem> diffItem = new List<StockItem>();
            List<StockItem> deaItem = new List<StockItem>();
            List<StockItem> macdItem = new List<StockItem>();
            List<StockItem> resultItems = new List<StockItem>();
            StockItem item_macd;
            StockItem item_dea;
            StockItem item_diff;
            // Running state carried between bars. shorEMA is advanced with long_num and longEMA
            // with short_num, so shorEMA carries the long-period EMA and longEMA carries the
            // short-period one.
            double shorEMA = 0;
            double longEMA = 0;
            double macd_old = 0;
            double diff_old = 0;
            double deaEMA = 0;
            for (int k = 0; k < items.Count; k++)
            {
                StockItem item = items[k];
                item_macd = new StockItem();
                item_dea = new StockItem();
                item_diff = new StockItem();
                item_diff.Date = item.Date;
                item_dea.Date = item.Date;
                item_macd.Date = item.Date;
                // The first bar seeds both price EMAs with its close and reports 0 for all three
                // outputs. DEA starts from 0, so it ramps up from zero rather than starting at the
                // first diff.
                if (k == 0)
                {
                    shorEMA = item.Close;
                    longEMA = item.Close;
                    deaEMA = 0;
                    item_macd.Value = 0;
                    item_macd.ValueChange = 0;
                    item_dea.Value = 0;
                    item_dea.ValueChange = 0;
                    item_diff.Value = 0;
                    item_diff.ValueChange = 0;
                }
                else
                {
                    double sEMA = DefaultAlgorithm.CalcNextEMA(shorEMA, item.Close, long_num);
                    double eEMA = DefaultAlgorithm.CalcNextEMA(longEMA, item.Close, short_num);
                    // diff is the short-period EMA minus the long-period EMA. item_macd holds diff
                    // and goes to diffItem, while item_diff holds the histogram value and goes to
                    // macdItem.
                    var diff = eEMA - sEMA;
                    item_macd.Value = diff;
                    // ValueChange is the step from the previous bar. diff_old and macd_old start
                    // at 0, so on the second bar the change equals the value itself.
                    item_macd.ValueChange = diff - diff_old;
                    // DEA is the mid-period EMA of diff; deaEMA still holds the previous DEA here,
                    // which gives the change on the next line.
                    double deaVal = DefaultAlgorithm.CalcNextEMA(deaEMA, diff, mid_num);
                    item_dea.Value = deaVal;
                    item_dea.ValueChange = deaVal - deaEMA;
                    // The histogram bar is twice the gap between diff and DEA; for example, a diff
                    // of 0.5 and a DEA of 0.3 give 0.4.
                    var macd = 2 * (diff - deaVal);
                    item_diff.Value = macd;
                    item_diff.ValueChange = macd - macd_old;
                    // State is updated only after all three outputs for this bar have used the
                    // previous values.
                    shorEMA = sEMA;
                    longEMA = eEMA;
                    deaEMA = deaVal;
                    diff_old = diff;
                    macd_old = macd;
                }
                diffItem.Add(item_macd);
                deaItem.Add(item_dea);
                macdItem.Add(item_diff);
                #region 计算中长期周期线上是否有买卖点
                // resultItems gets exactly one entry per bar whenever this branch runs, and its
                // condition is the same for every bar, so resultItems[k - 1] is always the
                // previous bar's entry.
                if (indexInfo != null && indexInfo.IndexPeriod == E_K_LINE_TYPE.K_LINE_TYPE_6_HOURS)
                {
                    // Value holds diff and ValueChange holds DEA, so comparing this entry with the
                    // previous one detects a crossing.
                    StockItem smaCalResult = new StockItem();
                    smaCalResult.Value = item_macd.Value;
                    smaCalResult.ValueChange = item_dea.Value;
                    smaCalResult.Date = item.Date;
                    // Needs k ≥ 60 before looking back. At k = 60 the windows are items 1–60,
                    // 41–60 and 56–60; earlier bars get IsRaise null.
                    if (k - 60 >= 0) //6小时周期至少需要60个周期
                    {
                        #region 计算6小时多空
                        var close60Items = items.GetRange(k - 60 + 1, 60); //取60个周期内的收盘价
                        var close20Items = items.GetRange(k - 20 + 1, 20); //取20个周期内的收盘价
                        var close5Items = items.GetRange(k - 5 + 1, 5); //取5个周期内的收盘价
                        // Plain averages of the closes over the last 5, 20 and 60 bars, each
                        // rounded to two decimals.
                        var ema5 = Math.Round(close5Items.Sum(t => t.Close) / 5, 2);
                        var ema20 = Math.Round(close20Items.Sum(t => t.Close) / 20, 2);
                        var ema60 = Math.Round(close60Items.Sum(t => t.Close) / 60, 2);
                        // Buy point (true) needs the averages stacked 5 > 20 > 60 and diff
                        // crossing above DEA on this bar after being at or below it on the
                        // previous bar. A sell point (false) is the mirror image; anything else is
                        // null.
                        if (ema5 > ema20 && ema20 > ema60 && item_macd.Value > item_dea.Value && resultItems[k - 1].Value <= resultItems[k - 1].ValueChange && smaCalResult.Value > smaCalResult.ValueChange)
                        {
                            smaCalResult.IsRaise = true;
                        }
                        else if (ema5 < ema20 && ema20 < ema60 && item_macd.Value < item_dea.Value && resultItems[k - 1].Value >= resultItems[k - 1].ValueChange && smaCalResult.Value < smaCalResult.ValueChange)
                        {
                            smaCalResult.IsRaise = false;
                        }
                        else
                        {
                            smaCalResult.IsRaise = null;
                        }
                        #endregion
                    }
                    else
                    {
                        smaCalResult.IsRaise = null;
                    }
                    resultItems.Add(smaCalResult);
                }
                #endregion
            }
            // The diff line takes the SHORT color and the DEA line takes the LONG color.
            group.Lines.Add(new ChartLine()
            {
                LineName = "diff",
                StockItems = diffItem,
                Color = short_color
            });
            group.Lines.Add(new ChartLine()
            {
                LineName = "dea",
                StockItems = deaItem,
                Color = long_color
            });
            // The histogram line is named "dif" and takes the MID color.
            group.Lines.Add(new ChartLine()
            {
                LineName = "dif",
                StockItems = macdItem,
                Color = mid_color,
                LineDrawType = DrawType.StickLine,
                // The histogram: the pane draws it as MACD bars (BaseIndexWrapper looks for this type).
                ChartLineType = (int)E_ChartLineType.Macd
            });
            // Trade-point dots are added only for the 6-hour period and only when at least one bar
            // was processed.
            if (indexInfo != null && indexInfo.IndexPeriod == E_K_LINE_TYPE.K_LINE_TYPE_6_HOURS && resultItems.Count > 0)
            {
                group.Lines.Add(new ChartLine()
                {
                    LineName = "买卖点",
                    StockItems = resultItems,
                    Color = ChartColor.StockLineA7,
                    LineDrawType = DrawType.Dot,
                    TitleVisible = false,
                    TradePointType = TradePoint.CommonIndex
                });
            }
            return group;
        }

        /// <summary>
        /// MACD（云参数）
        /// </summary>
        public static ChartLineGroup CalcMACDOptimal(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            // Returns an empty group when the bar or cloud-parameter entries are missing, fail
            // their casts, or the bar list is empty.
            ChartLineGroup group = new ChartLineGroup();
            if (!(data.ContainsKey(IndexDataType.StockItems) && data.ContainsKey(IndexDataType.StockCloudParamMACD)))
                return group;

            var items = data[IndexDataType.StockItems] as List<StockItem>;
            var macdParam = data[IndexDataType.StockCloudParamMACD] as StockCloudParamMACD;
            if (items == null || items.Count <= 0 || macdParam == null)
                return group;

            // Periods come straight from the cloud parameters with no zero or default fallback;
            // the colors are fixed theme colors.
            double short_num = macdParam.dFSHORT;
            string short_color = ChartColor.DiffLine;
            double long_num = macdParam.dFLONG;
            string long_color = ChartColor.DELine;
            double mid_num = macdParam.dFMID;
            string mid_color = ChartColor.MACDBlock;

            // Cycle is left empty instead of listing the periods.
            group.Cycle = string.Empty;
            List<StockItem> diffItem = new List<StockItem>();
            List<StockItem> deaItem = new List<StockItem>();
            List<StockItem> macdItem = new List<StockItem>();

            double longEMA = 0; //long离场
            double shortEMA = 0; //short离场
            double diffEMA = 0;//上一个DEA
            double diff_old = 0; //上一个diff
            double macd_old = 0; //上一个MACD
            double diff; //shorEMA - longEMA
            double dea; //当前DEA
            double macd; //2 * (diff - dea)
            for (int k = 0; k < items.Count; k++)
            {
                StockItem item = items[k];
                StockItem item_macd = new StockItem();
                StockItem item_dea = new StockItem();
                StockItem item_diff = new StockItem();
                item_diff.Date = item.Date;
                item_dea.Date = item.Date;
                item_macd.Date = item.Date;
                // The first bar seeds both EMAs with its close and outputs zeros, as CalcMACD
                // does.
                if (k == 0)
                {
                    longEMA = item.Close;
                    shortEMA = item.Close;
                    diffEMA = 0;
                    item_macd.Value = 0;
                    item_macd.ValueChange = 0;
                    item_dea.Value = 0;
                    item_dea.ValueChange = 0;
                    item_diff.Value = 0;
                    item_diff.ValueChange = 0;
                }
                else
                {
                    // Each EMA advances with its own named period, so diff is the short-period EMA
                    // minus the long-period EMA, the same quantity CalcMACD produces.
                    var nextlongEMA = DefaultAlgorithm.CalcNextEMA(longEMA, item.Close, long_num); //long EMA
                    var nextshortEMA = DefaultAlgorithm.CalcNextEMA(shortEMA, item.Close, short_num); //short EMA
                    diff = nextshortEMA - nextlongEMA;
                    item_macd.Value = diff;
                    item_macd.ValueChange = diff - diff_old;
                    // DEA is the mid-period EMA of diff, seeded from 0; its change is measured
                    // against the previous DEA, which is kept in diffEMA.
                    dea = DefaultAlgorithm.CalcNextEMA(diffEMA, diff, mid_num);
                    item_dea.Value = dea;
                    item_dea.ValueChange = dea - diffEMA;
                    macd = 2 * (diff - dea);
                    item_diff.Value = macd;
                    item_diff.ValueChange = macd - macd_old;
                    // The state updates come after the outputs so that every difference above uses
                    // the previous bar.
                    longEMA = nextlongEMA;
                    shortEMA = nextshortEMA;
                    diffEMA = dea;
                    diff_old = diff;
                    macd_old = macd;
                }
                diffItem.Add(item_macd);
                deaItem.Add(item_dea);
                macdItem.Add(item_diff);
            }
            group.Lines.Add(new ChartLine()
            {
                LineName = "diff",
                StockItems = diffItem,
                Color = short_color
            });
            group.Lines.Add(new ChartLine()
            {
                LineName = "dea",
                StockItems = deaItem,
                Color = long_color
            });
            // The histogram is drawn as sticks but, unlike in CalcMACD, gets no ChartLineType, and
            // no trade-point line is added.
            group.Lines.Add(new ChartLine()
            {
                LineName = "dif",
                StockItems = macdItem,
                Color = mid_color,
                LineDrawType = DrawType.StickLine
            });
            return group;
        }
    }
}
