/*
 * Builds the volume indicator. It reads the bars and the parameters, then returns three lines: the
 * raw volume bars and two moving averages of volume. The two averaging periods are also formatted
 * into the group's Cycle text.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 成交量：VOLUME 为每根的成交量（涨跌同 K 线），MAn 为成交量的 n 日平均（默认 5、10）
    /// </summary>
    public class VolumeDefaultFormula
    {
        public const string CodeName = FormulaEngine.VOLUME;

        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();
            List<StockItem> datas = DefaultFormulaHelper.GetItems(data);
            param = DefaultFormulaHelper.GetParams(indexInfo, param);
            // The periods come from the first two parameters, defaulting to 5 and 10; the cast
            // truncates, so 7.9 gives a 7-bar average.
            int m1 = (int)DefaultFormulaHelper.GetValue(param, 0, 5);
            int m2 = (int)DefaultFormulaHelper.GetValue(param, 1, 10);
            result.Cycle = DefaultFormulaHelper.FormatCycle(new double[] { m1, m2 });
            // Each volume item carries the volume as both Value and Volumn. The first bar's change
            // is 0, and each later bar subtracts the previous bar's volume, so 1200 after 1000
            // gives 200. A bar's own IsRaise wins; when it is null, a close at or above the open
            // counts as a rise, so a flat bar is rising.
            List<StockItem> volumes = datas.Select((m, i) => new StockItem
            {
                Date = m.Date,
                Value = m.Volumn,
                Volumn = m.Volumn,
                ValueChange = i > 0 ? m.Volumn - datas[i - 1].Volumn : 0,
                IsRaise = m.IsRaise ?? m.Close >= m.Open
            }).ToList();
            // Raw volumes in bar order feed both moving averages.
            List<double> values = datas.Select(m => m.Volumn).ToList();
            // VOLSTICK: drawn as the pane's volume bars, not as a line
            result.Lines.Add(new ChartLine { LineName = "VOLUME", StockItems = volumes, Color = IndexColorList.GetIndexColor(0), TitleVisible = true, LineDrawType = DrawType.Volumn });
            result.Lines.Add(new ChartLine { LineName = "MA" + m1, StockItems = DefaultFormulaHelper.ToItems(datas, DefaultFormulaHelper.MovingAverage(values, m1)), Color = DefaultFormulaHelper.GetColor(param, 0, 2) });
            result.Lines.Add(new ChartLine { LineName = "MA" + m2, StockItems = DefaultFormulaHelper.ToItems(datas, DefaultFormulaHelper.MovingAverage(values, m2)), Color = DefaultFormulaHelper.GetColor(param, 1, 4) });
            return result;
        }
    }
}
