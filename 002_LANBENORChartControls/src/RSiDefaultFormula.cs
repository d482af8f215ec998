/*
 * Computes three RSI lines from closing prices, taking periods from parameters 0 to 2 with
 * defaults 6, 12 and 24. Each line carries two smoothed averages forward through the bars, one of
 * the positive change and one of the absolute change. Each RSI value is derived from those two
 * averages.
 */
using System;
using System.Collections.Generic;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 相对强弱：LC = 昨收，RSIn = SMA(MAX(C-LC,0),n,1) / SMA(ABS(C-LC),n,1) × 100（默认 6、12、24）。
    /// 第一根没有昨收，无值。
    /// </summary>
    public class RSiDefaultFormula
    {
        public const string CodeName = FormulaEngine.RSI;

        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();
            List<StockItem> datas = DefaultFormulaHelper.GetItems(data);
            param = DefaultFormulaHelper.GetParams(indexInfo, param);
            double[] periods = { DefaultFormulaHelper.GetValue(param, 0, 6), DefaultFormulaHelper.GetValue(param, 1, 12), DefaultFormulaHelper.GetValue(param, 2, 24) };
            result.Cycle = DefaultFormulaHelper.FormatCycle(periods);
            for (int n = 0; n < periods.Length; n++)
            {
                // The running averages restart at zero for every period, so the three lines share
                // no state.
                double[] values = new double[datas.Count];
                double smaUp = 0;
                double smaAbs = 0;
                for (int i = 0; i < datas.Count; i++)
                {
                    if (i == 0)
                    {
                        values[i] = double.NaN;
                        continue;
                    }
                    // Example: closes 10 then 11 give change 1, feeding 1 to both averages; a drop
                    // to 9.5 feeds 0 and 1.5.
                    double change = datas[i].Close - datas[i - 1].Close;
                    smaUp = DefaultAlgorithm.CalcSMA(Math.Max(change, 0), smaUp, periods[n]);
                    smaAbs = DefaultAlgorithm.CalcSMA(Math.Abs(change), smaAbs, periods[n]);
                    values[i] = DefaultAlgorithm.CalcRSI(smaUp, smaAbs);
                }
                // Lines are named by position (RSI1, RSI2, RSI3), not by period.
                result.Lines.Add(new ChartLine { LineName = "RSI" + (n + 1), StockItems = DefaultFormulaHelper.ToItems(datas, values), Color = DefaultFormulaHelper.GetColor(param, n, n + 2) });
            }
            return result;
        }
    }
}
