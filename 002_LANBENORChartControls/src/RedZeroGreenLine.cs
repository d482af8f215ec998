/*
 * Draws an indicator line over the chart's non-empty items and colors each segment by whether it
 * lies above or below zero. Draw walks consecutive item pairs and turns each item into a screen
 * point through ConvertFromValuePoint. It sorts the segments into two geometry groups: one for
 * values at or above zero, one for values below. A segment that crosses zero is split at the
 * interpolated zero point, so each half goes to its own group. The Mode property then decides
 * which group gets the red pen and which the green.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// RedZeroGreenLine 微观 零轴 高低区分线
    /// </summary>
    public class RedZeroGreenLine : ChartItemCollection
    {
        private DrawLineMode _mode;

        /// <summary>
        /// These brushes are shared by all instances, and each instance builds its two pens from
        /// them when it is constructed.
        /// </summary>
        public static SolidColorBrush upColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Red"));

        public static SolidColorBrush downColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("Green"));

        private IPen redcrossPen = DrawingObjectFactory.CreatePen(RedZeroGreenLine.upColor, 1);

        private IPen greencrossPen = DrawingObjectFactory.CreatePen(RedZeroGreenLine.downColor, 1);

        public DrawLineMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// 初始化 RedZeroGreenLine 类新实例.
        /// </summary>
        public RedZeroGreenLine(CollectionId id, IEnumerable<ChartItem> items,
            IPen pen, Brush fill, DrawLineMode mode, bool isItemConnected = true, bool isItemDynamic = false)
            : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {
            Mode = mode;
        }
        public override void Draw(IDrawingContext dc)
        {
            // Nothing is drawn when the base collection has no computed points or no items, and
            // that includes a null Items list.
            if (_points == null || !(Items?.Count > 0))
            {
                return;
            }
            // Empty items are dropped first, so a segment joins the nearest non-empty neighbours
            // instead of breaking at a gap.
            var itemList = Items.Where(item => item.IsEmptyItem == false).ToList();
            if (itemList != null && itemList.Count() <= 0)
                return;
            var _itemXDistance = ItemXDistance;
            double _halfX = _itemXDistance / 2;

            // ngg collects the segments at or above zero and pgg those below; the pens for both
            // are picked at the end by Mode.
            var ngg = new GeometryGroup(); //+
            var pgg = new GeometryGroup(); //-
            for (int j = 0; j < itemList.Count - 1; j++)
            {
                var preItem = itemList[j];
                var postItem = itemList[j + 1];
                if (preItem != null && preItem.IsEmptyItem == false && !preItem.IsUnPermission &&
                    postItem != null && postItem.IsUnPermission == false && postItem.IsEmptyItem == false)
                {
                    var latterLastIndex = new ValuePoint() {Value = preItem.Value, Date = preItem.Date};
                    var latterLastPoint = ConvertFromValuePoint(latterLastIndex, false);
                    // Each point is shifted right by half an item width so the line passes through
                    // the item's center, and then it is snapped to the pixel grid.
                    Point c2 = new Point(PointSnapper.SnapValue(latterLastPoint.X + _halfX),
                        PointSnapper.SnapValue(latterLastPoint.Y));

                    var latterIndex = new ValuePoint() {Value = postItem.Value, Date = postItem.Date};
                    var latterPoint = ConvertFromValuePoint(latterIndex, false);
                    Point c3 = new Point(PointSnapper.SnapValue(latterPoint.X + _halfX),
                        PointSnapper.SnapValue(latterPoint.Y));

                    if (preItem.Value == 0 && postItem.Value == 0)
                    {
                        var geo1 = new LineGeometry(c2, c3);
                        geo1.Freeze();
                        ngg.Children.Add(geo1);
                    }
                    //恰好经过0轴
                    else if ((preItem.Value >= 0 && postItem.Value <= 0) || (preItem.Value <= 0 && postItem.Value >= 0))
                    {
                        // Only the Y of this converted zero-value point is used, as the height of
                        // the zero line.
                        var index0 = new ValuePoint() {Value = 0, Date = postItem.Date};
                        var point0 = ConvertFromValuePoint(index0, false);
                        // The zero crossing is found by linear interpolation along the segment.
                        // For example, with c2 at (10, 40), c3 at (20, 70) and zero at y 60, x0 =
                        // 10 / 30 * 20 + 10 ≈ 16.7, so the split point c4 is (16.7, 60).
                        double x0 = (Math.Abs(c3.X - c2.X) / Math.Abs(latterPoint.Y - latterLastPoint.Y)) *
                                    Math.Abs(latterLastPoint.Y - point0.Y) + c2.X;
                        Point c4 = new Point(x0, point0.Y);
                        var geo0 = new LineGeometry(c2, c4);
                        var geo1 = new LineGeometry(c4, c3);
                        geo0.Freeze();
                        geo1.Freeze();
                        // On a fall from non-negative to non-positive, the part before zero goes
                        // to ngg and the part after goes to pgg, and a rise does the reverse. When
                        // only one end is exactly zero, one half has zero length.
                        if (preItem.Value >= 0 && postItem.Value <= 0)
                        {
                            ngg.Children.Add(geo0);
                            pgg.Children.Add(geo1);
                        }
                        else
                        {
                            pgg.Children.Add(geo0);
                            ngg.Children.Add(geo1);
                        }
                    }else{
                        // Both values lie strictly on one side of zero, so the sign of postItem
                        // decides the group.
                        GeometryGroup drawGgi = null;
                        if (postItem.Value < 0)
                        {
                            drawGgi = pgg;
                        }
                        else
                        {
                            drawGgi = ngg;
                        }

                        var geo = new LineGeometry(c2, c3);
                        geo.Freeze();
                        drawGgi.Children.Add(geo);
                    }
                }
            }

            pgg.Freeze();
            ngg.Freeze();
            // InnerZeroLine inverts the colors: segments at or above zero get green and those
            // below get red. Any other mode draws them red and green.
            if (this.Mode== DrawLineMode.InnerZeroLine)
            {
                dc.DrawGeometry(null, greencrossPen, ngg);
                dc.DrawGeometry(null, redcrossPen, pgg);
            }
            else
            {
                dc.DrawGeometry(null, redcrossPen, ngg);
                dc.DrawGeometry(null, greencrossPen, pgg);
            }
        }
    }
}
