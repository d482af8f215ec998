/*
 * Puts a red upward triangle under each main-chart item whose calendar day appears in ExtraData, a
 * List<DateTime>. Time of day is ignored because only the Date parts are compared through a
 * HashSet. The triangle hangs from the item's Low, or from its Value when the item is not a
 * StockItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 信号标记：ExtraData 为信号出现的日期（List&lt;DateTime&gt;），在主图上这些日期的K线下方画一个向上的红色三角
    /// </summary>
    public class ExtraDataSignalMarkDraw : ExtraDataDrawBase
    {
        private static readonly Brush MarkBrush = Brushes.Red;

        public override void DrawExtraData(ChartControl chartSource, IDrawingContext dc)
        {
            ChartItemCollection main = chartSource?.MainCollection;
            var dates = ExtraData as List<DateTime>;
            if (main?.Items == null || dates == null || dates.Count == 0)
                return;
            Rect region = main.ChartRegion;
            if (region.IsEmpty)
                return;
            var days = new HashSet<DateTime>(dates.Select(d => d.Date));
            foreach (var item in main.Items.Where(i => days.Contains(i.Date.Date)))
            {
                double low = (item as StockItem)?.Low ?? item.Value;
                Point point = main.ConvertFromValuePoint(new ValuePoint { Date = item.Date, Value = low }, false);
                if (point.X < region.Left || point.X > region.Right)
                    continue;
                // The apex is 3 px below the low but no lower than 8 px above the region bottom,
                // so the 8-px-tall triangle stays inside. Example: low at y = 395 with bottom 400
                // gives top 392.
                double top = Math.Min(point.Y + 3, region.Bottom - 8);
                var triangle = new StreamGeometry();
                using (var context = triangle.Open())
                {
                    context.BeginFigure(new Point(point.X, top), true, true);
                    context.LineTo(new Point(point.X - 5, top + 8), true, false);
                    context.LineTo(new Point(point.X + 5, top + 8), true, false);
                }
                triangle.Freeze();
                dc.DrawGeometry(MarkBrush, null, triangle);
            }
        }
    }
}
