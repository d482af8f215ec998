/*
 * Writes the value of the last non-empty StockItem in ExtraData at the right edge of the main
 * chart, vertically centred on that value's y position. The constructor stores the list as
 * ExtraData and keeps the dictionary in DrawExtraDataItems.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 坐标线的提示文字：在主数据集上，把最后一个有值的点的数值写在图表右边
    /// </summary>
    public class ExtraDataTipText : ExtraDataDrawBase
    {
        public ExtraDataTipText(List<StockItem> items, Dictionary<string, List<StockItem>> drawExtraData)
        {
            ExtraData = items;
            DrawExtraDataItems = drawExtraData;
        }

        public Dictionary<string, List<StockItem>> DrawExtraDataItems { get; set; }

        public Brush Foreground { get; set; } = Brushes.Gray;

        public override void DrawExtraData(ChartControl chartSource, IDrawingContext dc)
        {
            ChartItemCollection main = chartSource?.MainCollection;
            List<StockItem> items = ExtraData as List<StockItem>;
            if (main == null || items == null)
            {
                return;
            }
            StockItem last = items.LastOrDefault(m => m != null && !m.IsEmptyItem);
            if (last == null)
            {
                return;
            }
            Point point = main.ConvertFromValuePoint(new ValuePoint { Date = last.Date, Value = last.Value }, false);
            Rect region = main.ChartRegion;
            // Skips drawing when the value's y falls above or below the region, so the label never
            // sits outside the plot.
            if (region.IsEmpty || point.Y < region.Top || point.Y > region.Bottom)
            {
                return;
            }
            // Uses the collection's PriceFormat, or two decimals when none is set, with invariant
            // culture so the separator is always '.'. Example: 12.3456 with F2 gives "12.35".
            string text = last.Value.ToString(main.PriceFormat ?? "F2", CultureInfo.InvariantCulture);
            // The item's own FDrawBrush takes precedence over Foreground.
            ITextFormat format = DrawingObjectFactory.CreateTextFormat(text, FlowDirection.LeftToRight, FontConst.DefaultDigitalFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal, 12, last.FDrawBrush ?? Foreground);
            // Right-aligned 2 px in from the region edge.
            dc.DrawText(format, new Point(region.Right - format.Width - 2, point.Y - format.Height / 2));
        }
    }
}
