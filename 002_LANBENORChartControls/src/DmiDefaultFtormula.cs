/*
 * Computes the DMI indicator as four lines from a K-line list. Per-bar true range and directional
 * moves are summed over N bars to get PDI and MDI, and their normalized spread is averaged over M
 * bars to get ADX. ADXR averages ADX with its value M bars earlier. N and M come from the first
 * two parameters with defaults 14 and 6, and NaN marks bars with too little history, which become
 * empty points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 趋向指标（默认 N = 14，M = 6）：
    /// TR = SUM(MAX(H-L, |H-LC|, |L-LC|), N)；HD = H - REF(H,1)，LD = REF(L,1) - L；
    /// DMP = SUM(HD &gt; 0 且 HD &gt; LD ? HD : 0, N)，DMM = SUM(LD &gt; 0 且 LD &gt; HD ? LD : 0, N)；
    /// PDI = DMP × 100 / TR，MDI = DMM × 100 / TR；ADX = MA(|MDI - PDI| / (MDI + PDI) × 100, M)；
    /// ADXR = (ADX + REF(ADX, M)) / 2。不足周期的根无值。
    /// </summary>
    public class DmiDefaultFtormula
    {
        public const string CodeName = FormulaEngine.DMI;

        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();
            List<StockItem> datas = DefaultFormulaHelper.GetItems(data);
            param = DefaultFormulaHelper.GetParams(indexInfo, param);
            // The cast truncates, so a parameter of 14.7 gives n = 14.
            int n = (int)DefaultFormulaHelper.GetValue(param, 0, 14);
            int m = (int)DefaultFormulaHelper.GetValue(param, 1, 6);
            result.Cycle = DefaultFormulaHelper.FormatCycle(new double[] { n, m });
            int count = datas.Count;
            double[] tr = new double[count];
            double[] dmp = new double[count];
            double[] dmm = new double[count];
            // Starts at 1 because each bar needs the previous bar's close, high and low; bar 0
            // keeps zeros.
            for (int i = 1; i < count; i++)
            {
                StockItem cur = datas[i];
                StockItem pre = datas[i - 1];
                tr[i] = Math.Max(Math.Max(cur.High - cur.Low, Math.Abs(cur.High - pre.Close)), Math.Abs(cur.Low - pre.Close));
                double hd = cur.High - pre.High;
                double ld = pre.Low - cur.Low;
                // Only the larger positive move counts; when HD equals LD both are 0.
                dmp[i] = hd > 0 && hd > ld ? hd : 0;
                dmm[i] = ld > 0 && ld > hd ? ld : 0;
            }
            double[] pdi = new double[count];
            double[] mdi = new double[count];
            double[] dx = new double[count];
            for (int i = 0; i < count; i++)
            {
                // The first n bars have no value, so the first window covers bars 1 to n and never
                // includes bar 0's zero true range, e.g. bars 1 to 14 for n = 14.
                if (i < n)
                {
                    pdi[i] = mdi[i] = dx[i] = double.NaN;
                    continue;
                }
                double sumTr = 0, sumDmp = 0, sumDmm = 0;
                for (int j = i - n + 1; j <= i; j++)
                {
                    sumTr += tr[j];
                    sumDmp += dmp[j];
                    sumDmm += dmm[j];
                }
                // A zero true-range sum, as with flat prices, gives 0 rather than dividing by
                // zero.
                pdi[i] = sumTr == 0 ? 0 : sumDmp * 100 / sumTr;
                mdi[i] = sumTr == 0 ? 0 : sumDmm * 100 / sumTr;
                dx[i] = pdi[i] + mdi[i] == 0 ? 0 : Math.Abs(mdi[i] - pdi[i]) / (mdi[i] + pdi[i]) * 100;
            }
            double[] adx = new double[count];
            double[] adxr = new double[count];
            for (int i = 0; i < count; i++)
            {
                // ADX needs m valid DX values, and DX starts at index n, so the first ADX is at n
                // + m - 1, e.g. 19 for 14 and 6.
                if (i < n + m - 1)
                {
                    adx[i] = double.NaN;
                }
                else
                {
                    adx[i] = dx.Skip(i - m + 1).Take(m).Average();
                }
                // ADXR also needs ADX from m bars earlier, so it starts at n + 2m - 1, which is 25
                // with the defaults.
                adxr[i] = i - m >= 0 && !double.IsNaN(adx[i]) && !double.IsNaN(adx[i - m]) ? (adx[i] + adx[i - m]) / 2 : double.NaN;
            }
            // PDI and MDI take their colors from params 0 and 1, while ADX and ADXR use fixed
            // palette slots.
            result.Lines.Add(new ChartLine { LineName = "PDI", StockItems = DefaultFormulaHelper.ToItems(datas, pdi), Color = DefaultFormulaHelper.GetColor(param, 0, 0) });
            result.Lines.Add(new ChartLine { LineName = "MDI", StockItems = DefaultFormulaHelper.ToItems(datas, mdi), Color = DefaultFormulaHelper.GetColor(param, 1, 2) });
            result.Lines.Add(new ChartLine { LineName = "ADX", StockItems = DefaultFormulaHelper.ToItems(datas, adx), Color = IndexColorList.GetIndexColor(4) });
            result.Lines.Add(new ChartLine { LineName = "ADXR", StockItems = DefaultFormulaHelper.ToItems(datas, adxr), Color = IndexColorList.GetIndexColor(5) });
            return result;
        }
    }
}
