/*
 * Draws volume bars from the bottom of the collection's area up to each point. Each visible point
 * goes into a rising or a falling geometry group, and each group is drawn with one call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 成交量柱：从零画到成交量，涨用 RaisePen、跌用 FallPen
    /// </summary>
    public class VolumnItemCollection : ChartItemCollection
    {
        public VolumnItemCollection(CollectionId id, IEnumerable<ChartItem> items, IPen penRaise, IPen penFall)
            : base(id, items, penRaise, null, false, true)
        {
            // A null falling pen falls back to the rising pen, so falling bars are still drawn.
            FallPen = penFall ?? penRaise;
        }

        /// <summary>
        /// RaisePen is another name for the base Pen; setting either changes both.
        /// </summary>
        public IPen RaisePen
        {
            get { return Pen; }
            set { Pen = value; }
        }

        public IPen FallPen { get; set; }

        public override double GetMinValue()
        {
            // The minimum is always 0, so the value scale includes zero and bars start at the
            // bottom edge.
            return 0d;
        }

        public override void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(points) || RaisePen == null)
            {
                return;
            }
            GeometryGroup raise = new GeometryGroup();
            GeometryGroup fall = new GeometryGroup();
            double half = ItemXDistance / 2;
            double bottom = collectRect.Bottom;
            for (int i = 0; i < points.Length; i++)
            {
                // points holds only the visible slice, so iStartPosition maps it back to an index
                // in Items.
                int index = iStartPosition + i;
                if (!IsPointValid(points[i]) || !IsVisibleIndex(index))
                {
                    continue;
                }
                ChartItem item = Items[index];
                // Only an explicit false counts as falling; true and null both go into the rising
                // group.
                GeometryGroup group = item.IsRaise == false ? fall : raise;
                double top = PointSnapper.SnapValue(points[i].Y);
                // Slots at least 3 wide get a rectangle whose right edge stops one short of the
                // next slot, leaving a gap between bars. Narrower slots get a single line at the
                // slot's centre.
                if (ItemXDistance >= 3)
                {
                    RectangleGeometry rect = new RectangleGeometry(new Rect(new Point(PointSnapper.SnapValue(points[i].X), top), new Point(PointSnapper.SnapValue(points[i].X + ItemXDistance) - 1, bottom)));
                    rect.Freeze();
                    group.Children.Add(rect);
                }
                else
                {
                    double x = PointSnapper.SnapValue(points[i].X + half);
                    LineGeometry line = new LineGeometry(new Point(x, top), new Point(x, bottom));
                    line.Freeze();
                    group.Children.Add(line);
                }
            }
            raise.Freeze();
            fall.Freeze();
            // Rising bars are only outlined, because no fill brush is passed, while falling bars
            // are filled with their pen's brush.
            dc.DrawGeometry(null, RaisePen, raise);
            dc.DrawGeometry(FallPen.Brush, FallPen, fall);
        }
    }
}
