/*
 * Shared helpers for the built-in indicator formulas. They pick the source K-line list from the
 * data dictionary, resolve parameters with defaults and colors, compute a simple moving average
 * and turn value arrays into chart points. NaN marks a missing value throughout, and ToItems turns
 * each NaN into an empty item that keeps its date, so every value array must cover the whole
 * source list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 默认公式共用的取数据、取参数和生成点的方法
    /// </summary>
    internal static class DefaultFormulaHelper
    {
        /// <summary>
        /// 计算用的 K 线：依次找 StockItems、StockItemDays、StockItemMins、IndexItem
        /// </summary>
        internal static List<StockItem> GetItems(Dictionary<IndexDataType, object> data)
        {
            // Null data or no matching key gives an empty list, so callers can loop without a null
            // check.
            if (data == null)
            {
                return new List<StockItem>();
            }
            // Keys are tried in this fixed order; the first whose value is a List<StockItem> wins,
            // even when it is empty.
            foreach (IndexDataType key in new[] { IndexDataType.StockItems, IndexDataType.StockItemDays, IndexDataType.StockItemMins, IndexDataType.IndexItem })
            {
                object value;
                if (data.TryGetValue(key, out value) && value is List<StockItem>)
                {
                    return (List<StockItem>)value;
                }
            }
            return new List<StockItem>();
        }

        /// <summary>
        /// 传入的参数为空时用指标自带的参数
        /// </summary>
        internal static List<IndexParam> GetParams(IndexInfo indexInfo, List<IndexParam> param)
        {
            // A non-empty caller list is returned as it is; otherwise a new list of the
            // indicator's own params, or an empty list.
            if (param != null && param.Count > 0)
            {
                return param;
            }
            return indexInfo?.Params?.ToList() ?? new List<IndexParam>();
        }

        /// <summary>
        /// 按位置取参数值；没有该参数或值为 0 时取默认值（参数的 DefaultValue，再不行用 fallback）
        /// </summary>
        internal static double GetValue(List<IndexParam> param, int index, double fallback)
        {
            if (param == null || index >= param.Count || param[index] == null)
            {
                return fallback;
            }
            IndexParam p = param[index];
            // Zero counts as unset: Value 0 with DefaultValue 14 gives 14, and a result of 0 or
            // below gives fallback.
            double value = p.Value == 0 ? p.DefaultValue : p.Value;
            return value > 0 ? value : fallback;
        }

        internal static string GetColor(List<IndexParam> param, int index, int colorIndex)
        {
            if (param != null && index < param.Count && param[index] != null && !string.IsNullOrEmpty(param[index].Color))
            {
                return param[index].Color;
            }
            // A param without a color falls back to the palette entry at colorIndex.
            return IndexColorList.GetIndexColor(colorIndex);
        }

        internal static StockItem CreateItem(DateTime date, double value, double preValue, bool hasPre)
        {
            // ValueChange is the difference from the previous point, or 0 when there is none.
            return new StockItem { Date = date, Value = value, ValueChange = hasPre ? value - preValue : 0 };
        }

        internal static StockItem CreateEmptyItem(DateTime date)
        {
            return new StockItem { Date = date, IsEmptyItem = true };
        }

        /// <summary>
        /// 把一列数值（NaN 为无值）做成线上的点
        /// </summary>
        internal static List<StockItem> ToItems(List<StockItem> source, double[] values)
        {
            List<StockItem> result = new List<StockItem>(source.Count);
            for (int i = 0; i < source.Count; i++)
            {
                // NaN becomes an empty item that keeps the source date, so the point list stays
                // the same length as the source.
                if (double.IsNaN(values[i]))
                {
                    result.Add(CreateEmptyItem(source[i].Date));
                }
                else
                {
                    // E.g. values 5 then 7 give the second point ValueChange 2, while a point
                    // right after a NaN gets 0.
                    bool hasPre = i > 0 && !double.IsNaN(values[i - 1]);
                    result.Add(CreateItem(source[i].Date, values[i], hasPre ? values[i - 1] : 0, hasPre));
                }
            }
            return result;
        }

        /// <summary>
        /// N 日简单移动平均，前 N-1 个无值
        /// </summary>
        internal static double[] MovingAverage(IList<double> values, int period)
        {
            double[] result = new double[values.Count];
            double sum = 0;
            for (int i = 0; i < values.Count; i++)
            {
                // Running sum: add the new value and drop the one leaving the window, e.g. period
                // 3 over 1, 2, 3, 4 gives NaN, NaN, 2, 3.
                sum += values[i];
                if (i >= period)
                {
                    sum -= values[i - period];
                }
                result[i] = period > 0 && i >= period - 1 ? sum / period : double.NaN;
            }
            return result;
        }

        internal static string FormatCycle(IEnumerable<double> values)
        {
            // Joins the parameter values with spaces, e.g. 14 and 6 give "14 6".
            return string.Join(" ", values.Select(v => v.ToString()));
        }
    }
}
