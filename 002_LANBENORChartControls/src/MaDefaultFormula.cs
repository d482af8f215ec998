/*
 * Computes moving-average lines of closing prices, one per period. The work happens in a protected
 * Calc overload that derived formulas call with their own default periods. When parameters exist,
 * their count sets the number of lines and disabled ones are skipped; otherwise the default
 * periods are used.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 均线：MAn = 最近 n 根收盘价的平均，每个参数一条线（默认 5、10、20、30）
    /// </summary>
    public class MaDefaultFormula
    {
        public const string CodeName = FormulaEngine.MA;

        protected static readonly double[] DefaultPeriods = { 5, 10, 20, 30 };

        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            return Calc(indexInfo, param, data, DefaultPeriods);
        }

        protected static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data, double[] defaultPeriods)
        {
            ChartLineGroup result = new ChartLineGroup();
            List<StockItem> datas = DefaultFormulaHelper.GetItems(data);
            param = DefaultFormulaHelper.GetParams(indexInfo, param);
            // With no parameters there is one line per default period; with parameters there is
            // one per parameter, even beyond the default count.
            int count = param.Count > 0 ? param.Count : defaultPeriods.Length;
            List<double> periods = new List<double>();
            List<double> closes = datas.Select(m => m.Close).ToList();
            for (int n = 0; n < count; n++)
            {
                if (param.Count > 0 && param[n] != null && !param[n].IsEnable)
                {
                    continue;
                }
                // The fallback for index n is the nth default period, or the last one beyond the
                // table, so a fifth line falls back to 30; the int cast truncates a fractional
                // period.
                int period = (int)DefaultFormulaHelper.GetValue(param, n, n < defaultPeriods.Length ? defaultPeriods[n] : defaultPeriods[defaultPeriods.Length - 1]);
                periods.Add(period);
                result.Lines.Add(new ChartLine
                {
                    LineName = "MA" + period,
                    StockItems = DefaultFormulaHelper.ToItems(datas, DefaultFormulaHelper.MovingAverage(closes, period)),
                    Color = DefaultFormulaHelper.GetColor(param, n, n + 2)
                });
            }
            // Cycle text is built only from the periods actually drawn, so skipped parameters do
            // not appear.
            result.Cycle = DefaultFormulaHelper.FormatCycle(periods);
            return result;
        }
    }
}
