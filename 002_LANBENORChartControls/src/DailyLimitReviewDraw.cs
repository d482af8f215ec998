/*
 * Marks days listed in ExtraData as DailyLimitReviewItem records on the main K-line collection.
 * Each record's trade date is parsed and matched to the first main item on that calendar day, and
 * a dashed line, filled circle and label are drawn 22 pixels above that item's position. Records
 * that are null, unparsable or not on the chart, or whose position has an infinite y, are skipped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 涨停复盘：在 K 线上每个涨停交易日的 K 线上方画“停”字标记
    /// </summary>
    public class DailyLimitReviewDraw : ExtraDataDrawBase, IExtraDataDraw
    {
        /// <summary>
        /// Shared static brushes: the first fills the circle and colors both pens, the second
        /// colors the label text.
        /// </summary>
        public static SolidColorBrush backColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFDD442B")) { Opacity = 0.55 };
        public static SolidColorBrush fontColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFC3BCBD"));

        public override void DrawExtraData(ChartControl chartSource, IDrawingContext dc)
        {
            var reviews = ExtraData as List<DailyLimitReviewItem>;
            var items = chartSource?.MainCollection?.Items;
            if (reviews == null || items == null || reviews.Count == 0)
                return;

            var pen = DrawingObjectFactory.CreatePen(backColor, 1.0);
            var dashPen = DrawingObjectFactory.CreatePen(backColor, 1.0);
            dashPen.Dashes = new DoubleCollection() { 2, 3 };
            foreach (var review in reviews)
            {
                DateTime date;
                if (review == null || !TryParseDate(review.tradeDate, out date))
                    continue;
                // Only the date part is compared, so an intraday list matches its first item on
                // that day.
                int index = items.FindIndex(p => p != null && p.Date.Date == date);
                if (index < 0)
                    continue;
                var point = chartSource.MainCollection.GetItemPosition(index);
                // An infinite y is skipped so no line or circle is placed at an unusable position.
                if (double.IsInfinity(point.Y))
                    continue;
                var text = DrawingObjectFactory.CreateTextFormat("停", FlowDirection.LeftToRight, new FontFamily("微软雅黑"), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal, 12.0, fontColor);
                var mark = new Point(point.X, point.Y - 22);
                dc.DrawLine(dashPen, point, mark);
                dc.DrawEllipse(backColor, pen, mark, 9, 9);
                // Offsets of 6 and 8 place the 12-point text inside the circle of radius 9
                // centered on mark.
                dc.DrawText(text, new Point(mark.X - 6, mark.Y - 8));
            }
        }

        /// <summary>
        /// 交易日为 yyyyMMdd 或 yyyy-MM-dd
        /// </summary>
        internal static bool TryParseDate(string text, out DateTime date)
        {
            // Exact parsing with invariant culture: only the eight-digit and dashed layouts parse;
            // null or any other text returns false.
            return DateTime.TryParseExact(text, new[] { "yyyyMMdd", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }
}
