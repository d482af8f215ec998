/*
 * Draws each valid point as a bar from the zero line to its value. The value range is forced to
 * include zero, so the zero line always lies within it. Bars are built as frozen geometries in one
 * group and drawn in a single call.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 机构活跃度：从零轴画到数值的柱，范围总包含零
    /// </summary>
    public class MechanismActivityCollection : ChartItemCollection
    {
        public MechanismActivityCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill)
            : base(id, items, pen, fill, false, false)
        {
        }

        /// <summary>
        /// Example: values from 2 to 8 give the range 0 to 8, while values from -3 to 5 keep -3 to
        /// 5.
        /// </summary>
        public override double GetMaxValue()
        {
            return Math.Max(0d, base.GetMaxValue());
        }

        public override double GetMinValue()
        {
            return Math.Min(0d, base.GetMinValue());
        }

        public override void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(points) || Pen == null)
            {
                return;
            }
            double maxValue, minValue;
            GetRange(out maxValue, out minValue);
            // Zero's y uses the same range as the points and is snapped, so bar ends line up on
            // pixel boundaries.
            double zeroY = PointSnapper.SnapValue(ValueToY(0d, maxValue));
            GeometryGroup group = new GeometryGroup();
            for (int i = 0; i < points.Length; i++)
            {
                if (!IsPointValid(points[i]))
                {
                    continue;
                }
                double y = PointSnapper.SnapValue(points[i].Y);
                Geometry geometry;
                // At 3 px spacing or more, each item is a rectangle ending one pixel short of the
                // next slot; below that, a centred vertical line is drawn instead.
                if (ItemXDistance >= 3)
                {
                    geometry = new RectangleGeometry(new Rect(new Point(PointSnapper.SnapValue(points[i].X), Math.Min(y, zeroY)), new Point(PointSnapper.SnapValue(points[i].X + ItemXDistance) - 1, Math.Max(y, zeroY))));
                }
                else
                {
                    double x = PointSnapper.SnapValue(points[i].X + ItemXDistance / 2);
                    geometry = new LineGeometry(new Point(x, y), new Point(x, zeroY));
                }
                geometry.Freeze();
                group.Children.Add(geometry);
            }
            group.Freeze();
            // Fill falls back to the pen's brush, so bars are filled whenever a pen exists.
            dc.DrawGeometry(Fill ?? Pen.Brush, Pen, group);
        }
    }
}
