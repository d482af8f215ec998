/*
 * Draws a two-sided bar chart about the zero line, giving each visible item one bar for Value and
 * one for Volumn, each spanning from its value to zero. The range overrides clamp the axis to
 * include zero. Draw gathers all bars into two frozen geometry groups and makes one draw call per
 * pen. It reads base-class state where points[i] belongs to Items[iStartPosition + i] and
 * ItemXDistance is the slot width.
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
    /// 双向柱：Value 为零轴以上的柱（RaisePen），Volumn 为零轴以下的柱（FallPen，取负值）
    /// </summary>
    public class CustomPillarCollection : ChartItemCollection
    {
        public CustomPillarCollection(CollectionId id, IEnumerable<StockItem> items, IPen raisePen, IPen fallPen, E_K_LINE_TYPE lineType)
            : base(id, items, raisePen, null, false, false)
        {
            // A null fallPen reuses raisePen, so the second set of bars gets the same pen when
            // none is given.
            FallPen = fallPen ?? raisePen;
            LineType = lineType;
        }

        public IPen FallPen { get; set; }

        public E_K_LINE_TYPE LineType { get; set; }

        private IEnumerable<ChartItem> VisibleItems()
        {
            if (points == null)
            {
                yield break;
            }
            for (int i = 0; i < points.Length; i++)
            {
                // Hidden or invalid items are skipped, so they do not widen the range.
                int index = iStartPosition + i;
                if (IsVisibleIndex(index) && IsItemValid(Items[index]))
                {
                    yield return Items[index];
                }
            }
        }

        public override double GetMaxValue()
        {
            List<ChartItem> visible = VisibleItems().ToList();
            // The max is clamped to at least 0, so all-negative data still keeps zero on the axis;
            // an empty window gives 0.
            return visible.Count == 0 ? 0d : Math.Max(0d, visible.Max(m => Math.Max(m.Value, m.Volumn)));
        }

        public override double GetMinValue()
        {
            List<ChartItem> visible = VisibleItems().ToList();
            // Mirror of the max, e.g. items with Value 5 and Volumn -3 give max 5 and min -3,
            // while all-positive data gives min 0.
            return visible.Count == 0 ? 0d : Math.Min(0d, visible.Min(m => Math.Min(m.Value, m.Volumn)));
        }

        public override void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(points) || Pen == null)
            {
                return;
            }
            double maxValue, minValue;
            GetRange(out maxValue, out minValue);
            // The zero line's y, snapped to the pixel grid; every bar in both sets ends here.
            double zeroY = PointSnapper.SnapValue(ValueToY(0d, maxValue));
            GeometryGroup up = new GeometryGroup();
            GeometryGroup down = new GeometryGroup();
            for (int i = 0; i < points.Length; i++)
            {
                int index = iStartPosition + i;
                if (!IsVisibleIndex(index) || !IsItemValid(Items[index]))
                {
                    continue;
                }
                ChartItem item = Items[index];
                AddPillar(up, points[i].X, ValueToY(item.Value, maxValue), zeroY);
                AddPillar(down, points[i].X, ValueToY(item.Volumn, maxValue), zeroY);
            }
            // Frozen groups cannot be modified afterwards, which lets WPF render them more
            // cheaply.
            up.Freeze();
            down.Freeze();
            dc.DrawGeometry(Pen.Brush, Pen, up);
            dc.DrawGeometry(FallPen.Brush, FallPen, down);
        }

        private void AddPillar(GeometryGroup group, double x, double y, double zeroY)
        {
            y = PointSnapper.SnapValue(y);
            // A bar whose snapped end equals the zero line has no height and is not added.
            if (y == zeroY)
            {
                return;
            }
            Geometry geometry;
            // With at least 3 pixels per item a rectangle is drawn from x to the snapped right
            // edge minus one pixel, leaving a gap between neighbours; narrower slots get one
            // vertical line at the slot center.
            if (ItemXDistance >= 3)
            {
                geometry = new RectangleGeometry(new Rect(new Point(PointSnapper.SnapValue(x), Math.Min(y, zeroY)), new Point(PointSnapper.SnapValue(x + ItemXDistance) - 1, Math.Max(y, zeroY))));
            }
            else
            {
                double center = PointSnapper.SnapValue(x + ItemXDistance / 2);
                geometry = new LineGeometry(new Point(center, y), new Point(center, zeroY));
            }
            geometry.Freeze();
            group.Children.Add(geometry);
        }
    }
}
