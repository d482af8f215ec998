/*
 * Computes Williams %R for two periods. For each bar it scans a window of up to n bars ending at
 * that bar for the highest high and the lowest low, then measures how far the close sits below
 * that high, as a percentage of the range.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 威廉指标：WRn = (HHV(H,n) - C) / (HHV(H,n) - LLV(L,n)) × 100（默认 10、6）。
    /// 前面不足 n 根时用已有的根；最高等于最低时为 0。
    /// </summary>
    public class WrDefaultFormula
    {
        public const string CodeName = FormulaEngine.WR;

        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();
            List<StockItem> datas = DefaultFormulaHelper.GetItems(data);
            param = DefaultFormulaHelper.GetParams(indexInfo, param);
            // The periods default to 10 and 6, and each produces one line.
            double[] periods = { DefaultFormulaHelper.GetValue(param, 0, 10), DefaultFormulaHelper.GetValue(param, 1, 6) };
            result.Cycle = DefaultFormulaHelper.FormatCycle(periods);
            for (int n = 0; n < periods.Length; n++)
            {
                int period = (int)periods[n];
                double[] values = new double[datas.Count];
                for (int i = 0; i < datas.Count; i++)
                {
                    double high = double.MinValue;
                    double low = double.MaxValue;
                    // The window starts at bar 0 until enough bars exist; with period 10, bar 3
                    // uses bars 0 to 3.
                    for (int j = Math.Max(0, i - period + 1); j <= i; j++)
                    {
                        high = Math.Max(high, datas[j].High);
                        low = Math.Min(low, datas[j].Low);
                    }
                    // With high 12, low 8 and close 9, the result is (12 − 9) / 4 × 100 = 75. A
                    // flat window gives 0 instead of dividing by zero.
                    values[i] = high == low ? 0 : (high - datas[i].Close) / (high - low) * 100;
                }
                // Lines are named WR1 and WR2 by their position, not by their periods.
                result.Lines.Add(new ChartLine { LineName = "WR" + (n + 1), StockItems = DefaultFormulaHelper.ToItems(datas, values), Color = DefaultFormulaHelper.GetColor(param, n, n + 2) });
            }
            return result;
        }
    }
}
