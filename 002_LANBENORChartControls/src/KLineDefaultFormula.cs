/*
 * Builds a one-line group named KLINE. Each bar from the input data is copied into a fresh
 * StockItem through SetValue and coloured by CalcKLineColor before it is added. The group's Cycle
 * is set to an empty string.
 */
using System.Collections.Generic;
using System.Linq;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// K 线：把开高低收原样作为一条线返回，涨跌按开收价（平盘看昨收）定颜色
    /// </summary>
    public class KLineDefaultFormula
    {
        public const string CodeName = "KLINE";

        public static ChartLineGroup Calc(IndexInfo indexInfo, List<IndexParam> param, Dictionary<IndexDataType, object> data)
        {
            ChartLineGroup result = new ChartLineGroup();
            List<StockItem> items = DefaultFormulaHelper.GetItems(data).Select(m =>
            {
                StockItem item = new StockItem();
                item.SetValue(m);
                item.CalcKLineColor();
                return item;
            }).ToList();
            result.Cycle = string.Empty;
            result.Lines.Add(new ChartLine { LineName = CodeName, StockItems = items, TitleVisible = false });
            return result;
        }
    }
}
