/*
 * Draws one bar per valid stock item from the chart's zero-value line up or down to the item's
 * plotted point, coloured by a colour type read from the item's ExtraData. The constructor fixes
 * four brushes and matching 1-wide pens. Draw hands off to DrawPlunge, which skips the leading
 * invalid points and filters out unusable items. It then sorts each bar into one of four geometry
 * groups, so the whole series takes four DrawGeometry calls. Wide slots get rectangles and narrow
 * slots get single vertical lines.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    public class BankerLiftsTheSedanCollection : ChartItemCollection
    {
        private double yValue;
        private IPen pen;
        private Brush downFill;
        private Brush upFill;
        private Brush limitDownFill;
        private Brush limitUpFill;
        private Brush fill;

        private IPen downPen;
        private IPen upPen;
        private IPen limitDownPen;
        private IPen limitUpPen;

        public BankerLiftsTheSedanCollection(CollectionId id, IEnumerable<StockItem> items, IPen pen, Brush fill, bool isItemDynamic = true)
            : base(id, items, pen, fill, false, isItemDynamic)
        {
            // A null pen is rejected here, before CopyPen dereferences it.
            if (pen == null)
            {
                throw new ArgumentNullException(de.ze(-1454833373));
            }
            // The stored pen is a round-capped copy, not the caller's instance.
            this.pen = CopyPen(pen, PenLineCap.Round);

            upFill = DefaultColor.GetBrush(de.ze(-1454833199));
            downFill = DefaultColor.GetBrush(de.ze(-1454833388));
            limitUpFill = DefaultColor.GetBrush(de.ze(-1454833185));
            limitDownFill = DefaultColor.GetBrush(de.ze(-1454833203));

            // Each outline pen uses the same brush as its fill, so bar outlines match their
            // interiors.
            this.upPen = DrawingObjectFactory.CreatePen(upFill, 1);
            this.downPen = DrawingObjectFactory.CreatePen(downFill, 1);
            this.limitUpPen = DrawingObjectFactory.CreatePen(limitUpFill, 1);
            this.limitDownPen = DrawingObjectFactory.CreatePen(limitDownFill, 1);
        }

        public override void Draw(IDrawingContext dc)
        {
            // Nothing is drawn until point coordinates exist and at least one is present.
            if (ptsArray == null || !ptsArray.IsNotEmpty()) return;
            var localPen=pen;
            var localFill =fill;
            DrawPlunge(dc, localPen, localFill);
        }

        private void DrawPlunge(IDrawingContext d, IPen e, Brush g)
        {
            var k = -1;
            // Moves k to the first valid point, or returns at once if no point is valid.
            do { k++; if (ptsArray.Length == k) return; } while (!IsPointValid(ptsArray[k]));
            var halfWidth = ItemXDistance / 2;
            var upGeometry = new GeometryGroup();
            var downGeometry = new GeometryGroup();
            var limitDownGeometry = new GeometryGroup();
            var limitUpGeometry = new GeometryGroup();
            var p1 = default(Point);
            var p2 = default(Point);
            var firstFlag = true;
            for (; k < ptsArray.Length; k++)
            {
                if (!IsPointValid(ptsArray[k])) continue;
                // ptsArray holds only the visible window, so the matching item sits iStartPosition
                // further into Items.
                if (!(this.Items[k + this.iStartPosition] is StockItem stockItem)) continue;
                if (stockItem.Date == DateTime.MinValue) continue;
                if (stockItem.IsEmptyItem) continue;
                if (stockItem.ExtraData == null) continue;
                // The zero line is computed once, from the first item that passes every filter,
                // and then shared by all bars. Value 0 at that item's date is converted to a
                // screen point, and its Y becomes the bars' fixed end.
                if (firstFlag)
                {
                    var valuePoint = new ValuePoint()
                    {
                        Value=0,
                        Date=stockItem.Date
                    };
                    var point=this.ConvertFromValuePoint(valuePoint, false);
                    yValue = point.Y;
                    firstFlag = false;
                }

                var x = ptsArray[k].X;
                var y = ptsArray[k].Y;
                // An item with no colour entry counts as type 0 and goes into the up group.
                var colorType = 0;
                var colorValue = stockItem.ExtraData.Get(de.ze(-1454833157));
                if (colorValue != null)
                {
                    colorType = (int)colorValue;
                }
                // At three or more units per item there is room for a filled rectangle; below that
                // a one-pixel line is drawn instead.
                if (ItemXDistance >= 3)
                {
                    // Non-zero types run from the item's point down to the zero line, type 0 from
                    // the zero line to the point. Rect accepts the corners in either order.
                    if (colorType!=0)
                    {
                        p1.Y= PointSnapper.SnapValue(y);
                        p2.Y= yValue;
                    }
                    else
                    {
                        p1.Y = yValue;
                        p2.Y = PointSnapper.SnapValue(y);
                    }

                    var rectangleGeometry = new RectangleGeometry();
                    p1.X = PointSnapper.SnapValue(x);
                    // Subtracting 1 leaves a gap before the next slot. Ignoring snapping, x = 100
                    // and ItemXDistance = 6 give a rectangle from 100 to 105.
                    p2.X = PointSnapper.SnapValue(x + ItemXDistance) - 1;
                    rectangleGeometry.Rect = new Rect(p1, p2);
                    rectangleGeometry.Freeze();
                    // Colour types other than 0 to 3 match no case, so their bar is built but
                    // never drawn.
                    switch (colorType)
                    {
                        case 0:
                            upGeometry.Children.Add(rectangleGeometry);
                            break;
                        case 1:
                            downGeometry.Children.Add(rectangleGeometry);
                            break;
                        case 2:
                            limitUpGeometry.Children.Add(rectangleGeometry);
                            break;
                        case 3:
                            limitDownGeometry.Children.Add(rectangleGeometry);
                            break;
                    }
                }
                else
                {
                    // Narrow bars are a vertical line through the middle of the item's slot.
                    p2.X = PointSnapper.SnapValue(x + halfWidth);
                    p1.X = p2.X;
                    if (colorType != 0)
                    {
                        p1.Y = PointSnapper.SnapValue(y);
                        p2.Y = yValue;
                    }
                    else
                    {
                        p1.Y = yValue;
                        p2.Y = PointSnapper.SnapValue(y);
                    }

                    var lineGeometry = new LineGeometry();
                    lineGeometry.StartPoint = new Point(p1.X, p1.Y);
                    lineGeometry.EndPoint = new Point(p2.X, p2.Y);
                    lineGeometry.Freeze();
                    switch (colorType)
                    {
                        case 0:
                            upGeometry.Children.Add(lineGeometry);
                            break;
                        case 1:
                            downGeometry.Children.Add(lineGeometry);
                            break;
                        case 2:
                            limitUpGeometry.Children.Add(lineGeometry);
                            break;
                        case 3:
                            limitDownGeometry.Children.Add(lineGeometry);
                            break;
                    }
                }
            }
            // Groups are frozen only after every child has been added.
            upGeometry.Freeze();
            downGeometry.Freeze();
            limitUpGeometry.Freeze();
            limitDownGeometry.Freeze();
            // Groups are drawn in this order, so on any overlap the limit groups paint over the up
            // and down groups.
            d.DrawGeometry(upFill, this.upPen, upGeometry);
            d.DrawGeometry(downFill, this.downPen, downGeometry);
            d.DrawGeometry(limitUpFill, this.limitUpPen, limitUpGeometry);
            d.DrawGeometry(limitDownFill, this.limitDownPen, limitDownGeometry);
        }
    }
}
