/*
 * Draws a chart item collection as unfilled circles, one for each non-empty item, instead of a
 * connected line. Each item's value and date are converted to a screen point, snapped, and shifted
 * right so the circle sits in the item's horizontal slot. The pen colour follows the item's rise
 * flag.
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
    public class CircleCollection : ChartItemCollection
    {
        /// <summary>
        /// These static pens are shared by every instance and are one unit wide. RedPen outlines
        /// rising items and GreenPen outlines the others.
        /// </summary>
        private static readonly IPen RedPen = DrawingObjectFactory.CreatePen(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#E8042E")), 1);
        private static readonly IPen GreenPen = DrawingObjectFactory.CreatePen(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3AA614")), 1);

        public CircleCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, bool isItemConnected = true, bool isItemDynamic = false)
            : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {

        }

        public override void Draw(IDrawingContext dc)
        {
            if (Items?.Count <= 0)
            {
                return;
            }
            List<ChartItem> drawItems = Items.Where((ChartItem item) => { return !item.IsEmptyItem; }).ToList();
            // The colour carries forward. An item whose IsRaise is null reuses the colour of the
            // last item that had one, and items before any such item are drawn with GreenPen.
            bool colorStatus = false;
            for (int i = 0; i < drawItems.Count; i++)
            {
                if ((drawItems[i]).IsRaise != null)
                {
                    colorStatus = (bool)drawItems[i].IsRaise;
                }
                // When ItemXDistance is below 5, a circle of fixed radius 1 is drawn at the slot
                // centre instead of a circle sized to the slot.
                if (ItemXDistance < 5)
                {
                    ValuePoint valuePoint = new ValuePoint() { Value = drawItems[i].Value, Date = drawItems[i].Date };
                    Point tempPoint1 = this.ConvertFromValuePoint(valuePoint, false);

                    double tempDistance1 = ItemXDistance / 2;

                    Point point1 = new Point();
                    double pointX1 = PointSnapper.SnapValue(tempPoint1.X);
                    double pointY1 = PointSnapper.SnapValue(tempPoint1.Y);
                    point1 = new Point(pointX1 + tempDistance1, pointY1);

                    dc.DrawEllipse(null, colorStatus ? RedPen : GreenPen, point1, 1, 1);
                }
                else
                {
                    ValuePoint valuePoint = new ValuePoint() { Value = drawItems[i].Value, Date = drawItems[i].Date };
                    Point tempPoint1 = this.ConvertFromValuePoint(valuePoint, false);

                    // The radius is half the slot width, and the centre moves right by the same
                    // amount so the circle spans the slot. For ItemXDistance 10 and snapped X 100,
                    // the centre is at 105 and the edges are at 100 and 110.
                    double radius1 = ItemXDistance / 2;
                    Point centerPoint1 = new Point();
                    double pointX1 = PointSnapper.SnapValue(tempPoint1.X);
                    double pointY1 = PointSnapper.SnapValue(tempPoint1.Y);
                    centerPoint1 = new Point(pointX1 + radius1, pointY1);

                    dc.DrawEllipse(null, colorStatus ? RedPen : GreenPen, centerPoint1, radius1, radius1);
                }
            }
        }
    }
}
