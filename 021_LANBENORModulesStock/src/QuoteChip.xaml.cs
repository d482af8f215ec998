/*
 * Builds the chip-distribution column shown beside the K-line chart. SetData only sets the title.
 * SetKLineData spreads each visible bar's volume over price rows and gives chipChart one row for
 * every two pixels of the main chart. The rows line up with the main chart's price axis, so the
 * host must set TopMargin, MainChartYAxisScale, MainChartYAxisPoint and MainChartHeight before
 * each SetKLineData call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.Model;
using LANBENOR.Modules.Stock.Model;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 筹码分布：把 K 线可见区内每根 K 线的成交量平均摊到其最低价至最高价之间，
    /// 按主图的纵轴刻度逐行画出；不高于最新收盘价的筹码为获利盘（红），其余为套牢盘（绿）。
    /// </summary>
    public partial class QuoteChip : UserControl
    {
        private static readonly Brush ProfitBrush = Brushes.Red;
        private static readonly Brush LossBrush = Brushes.Green;

        public QuoteChip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 主图上方留出的像素（画线工具条显示时为 30）
        /// </summary>
        public double TopMargin { get; set; }

        /// <summary>
        /// 主图纵轴每单位价格的像素数
        /// </summary>
        public double MainChartYAxisScale { get; set; }

        /// <summary>
        /// 主图纵轴顶端对应的价格
        /// </summary>
        public double MainChartYAxisPoint { get; set; }

        public double MainChartHeight { get; set; }

        public E_RESTORATION_TYPE Restoration { get; set; }

        private SecQuote _quote;

        public void SetData(SecQuote quote)
        {
            _quote = quote;
            tbTitle.Text = quote?.sSecName;
        }

        public void SetKLineData(StockItem lastItem, List<StockItem> visibleItems)
        {
            // Missing bars or an unusable axis clear the chart instead of leaving the previous
            // rows drawn.
            if (lastItem == null || visibleItems == null || visibleItems.Count == 0
                || MainChartYAxisScale <= 0 || MainChartHeight <= 0)
            {
                chipChart.ChartCollection = null;
                return;
            }

            // One row per two pixels of the main chart; row i covers the prices under pixel 2i.
            int rows = Math.Max(1, (int)(MainChartHeight / 2));
            // Price span of one row: at 20 pixels per price unit, two pixels cover 0.1.
            double rowPrice = 2 / MainChartYAxisScale;
            var volumes = new double[rows];
            foreach (var item in visibleItems)
            {
                if (item == null || item.Volumn <= 0)
                    continue;
                // Higher prices give smaller row numbers. With an axis top of 12.0 and rowPrice
                // 0.1, high 11.75 falls in row 2 and low 11.5 in row 5, so the bar's volume is
                // split over 4 rows.
                int top = RowOf(item.High, rowPrice, rows);
                int bottom = RowOf(item.Low, rowPrice, rows);
                double share = item.Volumn / (bottom - top + 1);
                for (int r = top; r <= bottom; r++)
                    volumes[r] += share;
            }

            chipChart.Margin = new Thickness(0, TopMargin, 0, 0);
            chipChart.Height = MainChartHeight;
            chipChart.ChartCollection = Enumerable.Range(0, rows).Select(r =>
            {
                // The price at the top pixel of row r, which decides the colour against the latest
                // close.
                double price = MainChartYAxisPoint - r * rowPrice;
                return new ChipChartItem { Price = price, Volumn = volumes[r], Brush = price <= lastItem.Close ? ProfitBrush : LossBrush };
            }).ToList();
        }

        private int RowOf(double price, double rowPrice, int rows)
        {
            // Prices above the axis top or below the chart bottom are clamped into the first or
            // last row, so their volume piles up at the edges rather than being dropped.
            int row = (int)((MainChartYAxisPoint - price) / rowPrice);
            return Math.Min(rows - 1, Math.Max(0, row));
        }
    }
}
