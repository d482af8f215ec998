/*
 * Computes three bias lines: each close's percentage distance from its own moving average, one
 * line per period. Missing parameters fall back to periods 6, 12 and 24.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 乖离率：BIASn = (C - MA(C,n)) / MA(C,n) × 100（默认 6、12、24）。前 n-1 根无值。
    /// </summary>
    public class BiasDefaultFormula
    {
        public const string CodeName = FormulaEngine.BIAS;

        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();
            List<StockItem> datas = DefaultFormulaHelper.GetItems(data);
            param = DefaultFormulaHelper.GetParams(indexInfo, param);
            // Periods are kept as doubles for the cycle label and cast to int for the average, so
            // a parameter of 6.7 averages over 6 bars.
            double[] periods = { DefaultFormulaHelper.GetValue(param, 0, 6), DefaultFormulaHelper.GetValue(param, 1, 12), DefaultFormulaHelper.GetValue(param, 2, 24) };
            result.Cycle = DefaultFormulaHelper.FormatCycle(periods);
            List<double> closes = datas.Select(m => m.Close).ToList();
            for (int n = 0; n < periods.Length; n++)
            {
                double[] ma = DefaultFormulaHelper.MovingAverage(closes, (int)periods[n]);
                // A bar becomes NaN where the average is NaN or zero, which avoids dividing by
                // zero. Example: close 10.5 and average 10 give (10.5 - 10) / 10 × 100 = 5.
                double[] values = ma.Select((m, i) => double.IsNaN(m) || m == 0 ? double.NaN : (closes[i] - m) / m * 100).ToArray();
                result.Lines.Add(new ChartLine { LineName = "BIAS" + (n + 1), StockItems = DefaultFormulaHelper.ToItems(datas, values), Color = DefaultFormulaHelper.GetColor(param, n, n + 2) });
            }
            return result;
        }
    }
}
