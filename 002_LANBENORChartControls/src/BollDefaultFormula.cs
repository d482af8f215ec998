/*
 * Builds Bollinger bands from closing prices: a moving-average middle line, plus upper and lower
 * lines offset by a multiple of the standard deviation over the same window. Defaults are a 20-bar
 * period and a width of 2.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 布林带：MID = MA(C,N)，UPPER = MID + P × STD(C,N)，LOWER = MID - P × STD(C,N)
    /// （STD 为样本标准差；默认 N = 20，P = 2）。前 N-1 根无值。
    /// </summary>
    public class BollDefaultFormula
    {
        public const string CodeName = FormulaEngine.BOLL;

        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();
            List<StockItem> datas = DefaultFormulaHelper.GetItems(data);
            param = DefaultFormulaHelper.GetParams(indexInfo, param);
            // The period is truncated to int, while the width stays fractional, so 2.5 widens the
            // bands by two and a half deviations.
            int period = (int)DefaultFormulaHelper.GetValue(param, 0, 20);
            double width = DefaultFormulaHelper.GetValue(param, 1, 2);
            result.Cycle = DefaultFormulaHelper.FormatCycle(new[] { period, width });
            List<double> closes = datas.Select(m => m.Close).ToList();
            double[] mid = DefaultFormulaHelper.MovingAverage(closes, period);
            double[] upper = new double[datas.Count];
            double[] lower = new double[datas.Count];
            for (int i = 0; i < datas.Count; i++)
            {
                // Bars without an average get no bands.
                if (double.IsNaN(mid[i]))
                {
                    upper[i] = lower[i] = double.NaN;
                    continue;
                }
                // The window is the period bars ending at i, so GetRange needs i ≥ period - 1
                // whenever mid[i] is a number. The moving average must therefore leave its first
                // period-1 entries NaN.
                double std = DefaultAlgorithm.CalculateStd(closes.GetRange(i - period + 1, period));
                // Example: mid 10, std 0.5 and width 2 give upper 11 and lower 9.
                upper[i] = mid[i] + width * std;
                lower[i] = mid[i] - width * std;
            }
            result.Lines.Add(new ChartLine { LineName = "MID", StockItems = DefaultFormulaHelper.ToItems(datas, mid), Color = DefaultFormulaHelper.GetColor(param, 0, 0) });
            result.Lines.Add(new ChartLine { LineName = "UPPER", StockItems = DefaultFormulaHelper.ToItems(datas, upper), Color = IndexColorList.GetIndexColor(2) });
            result.Lines.Add(new ChartLine { LineName = "LOWER", StockItems = DefaultFormulaHelper.ToItems(datas, lower), Color = IndexColorList.GetIndexColor(4) });
            return result;
        }
    }
}
