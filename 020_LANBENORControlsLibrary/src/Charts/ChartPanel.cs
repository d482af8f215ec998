/*
 * Renders one indicator sub-chart under the K-line chart. LoadIndex takes the parent's bars,
 * computes the Index formula over them, turns the result into chart collections and hands them to
 * the inner chart, the first as main and the rest as assist layers. SecCode, LineType and SecQuote
 * should be set before LoadIndex because the formula and collection engines receive them.
 * SetChartType maps a quote's market to a ChartType.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using LANBENOR.ChartControls;
using LANBENOR.DataCenter;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 指标副图面板：所属股票、周期和市场，以及“暂无数据”提示(ccr)和指标参数下拉框(ccg)
    /// </summary>
    public partial class ChartPanel : UserControl
    {
        /// <summary>
        /// K线（柱）数据在指标数据字典中的键
        /// </summary>
        private readonly IndexDataType caq = IndexDataType.StockItems;

        private ChartType cbt = ChartType.CN;

        /// <summary>
        /// 以周K/月K牛熊数据为源、并需要节假日的指标
        /// </summary>
        private readonly HashSet<string> cbu = new HashSet<string>
        {
            MidLineElementNames.BULL_BEAR_CHART_TITILE,
            MidLineElementNames.BULL_BEAR_ELEMENT_BBPowerLevels,
        };

        public ChartPanel()
        {
            InitializeComponent();
        }

        public string SecCode { get; set; }

        public SecQuote SecQuote { get; set; }

        /// <summary>
        /// 流通股本，行情快照里没有时用它
        /// </summary>
        public float fLtg { get; set; }

        public E_K_LINE_TYPE LineType { get; set; }

        /// <summary>
        /// 本副图所示的指标
        /// </summary>
        public IndexInfo Index { get; set; }

        /// <summary>
        /// 用K线 items 算本副图的指标并画出：取数据(GetChartPanelSourceData) → 算指标(CalcIndexFormula) → 生成数据集(CreateChartDataSource)
        /// </summary>
        public void LoadIndex(List<StockItem> items)
        {
            // Assist layers are cleared first, so an empty load never leaves the previous
            // indicator's lines on screen.
            chart.ClearAssistCollections();
            if (Index == null || items == null || items.Count == 0)
            {
                chart.DrawEmptyChart();
                return;
            }
            var data = GetChartPanelSourceData(items, Index);
            var lines = LANBENOR.ChartControls.FormulaEngine.CalcIndexFormula(SecCode, LineType, Index, Index.Params, data, items.Count);
            var source = ChartCollectionEngine.CreateChartDataSource(SecCode, LineType, Index, items, lines, null, E_MULTI_DAY_TIME._1Day,
                LANBENOR.Utility.Singleton<QuoteTimeManager>.Instance.ServerTime, SecQuote);
            // A null source yields a list holding only null, which the filter below empties, so
            // the chart is then drawn empty.
            var collections = new List<ChartItemCollection> { source?.MainCollection };
            collections.AddRange(source?.AssistCollection ?? new List<ChartItemCollection>());
            collections.AddRange(source?.SubCollection ?? new List<ChartItemCollection>());
            // 指标线（ChartItems：线名 → 点），按线的颜色各画一条；主数据集已是量柱时，量线（VOLSTICK）不再画成线
            var isVolumeBars = source?.MainCollection is VolumnItemCollection;
            // Each line's pen colour comes from the line definition of the same name. A line
            // without a definition gets whatever DefaultColor.GetBrush returns for null.
            source?.ChartItems?.Where(kv => !isVolumeBars || lines?.Lines?.FirstOrDefault(l => Equals(l.LineName, kv.Key))?.LineDrawType != DrawType.Volumn).ToList().ForEach(kv => collections.Add(new ChartItemCollection(new CollectionId(SecCode, (int)LineType, kv.Key?.ToString(), null, null, SecCode), kv.Value,
                LANBENOR.ChartControls.Drawing.DrawingObjectFactory.CreatePen(DefaultColor.GetBrush(lines?.Lines?.FirstOrDefault(l => Equals(l.LineName, kv.Key))?.Color)), null)));
            collections = collections.Where(c => c != null).ToList();
            if (collections.Count == 0)
            {
                chart.DrawEmptyChart();
                return;
            }
            // The first non-null collection becomes the main collection. All adds pass false, and
            // drawing happens once in ForceDraw.
            chart.SetMainCollection(collections[0], false);
            collections.Skip(1).ToList().ForEach(c => chart.AddAssistCollection(c, false));
            chart.ForceDraw(true);
        }

        /// <summary>
        /// 显示指标参数下拉框（用于带子项的指标）
        /// </summary>
        private void SetIndexComboxVisible(string indexName)
        {
            ccg.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// 按行情所属市场定图表类型
        /// </summary>
        private void SetChartType(SecQuote quote)
        {
            SecQuote = quote;
            // A null quote counts as no market and falls to CN. NASDAQ, NYSE and AMEX all map to
            // US.
            switch (quote == null ? E_MARKET_TYPE.E_MT_NO : ComponetConvert.GetMarketType(quote.sDtSecCode))
            {
                case E_MARKET_TYPE.E_MT_HK:
                    SetChartType(ChartType.HK);
                    break;
                case E_MARKET_TYPE.E_MT_NASDAQ:
                case E_MARKET_TYPE.E_MT_NYSE:
                case E_MARKET_TYPE.E_MT_AMEX:
                    SetChartType(ChartType.US);
                    break;
                default:
                    SetChartType(ChartType.CN);
                    break;
            }
        }
    }
}
