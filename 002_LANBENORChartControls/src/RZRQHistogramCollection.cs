/*
 * Draws a histogram in which each valid laid-out point becomes a bar from its y down to the bottom
 * of collectRect. A bar is an outlined rectangle when items are at least 3 units apart and a
 * single vertical line when they are closer. All bars go into one geometry group stroked with
 * RaisePen, which is the base class's Pen under another name.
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
    public class RZRQHistogramCollection : ChartItemCollection
    {
        #region Constructors
        public RZRQHistogramCollection(CollectionId id, IEnumerable<ChartItem> items, IPen penRaise, IPen penFall, bool isItemDynamic = false)
            : base(id, items, penRaise, null, false, isItemDynamic)
        {
            // Only penFall is checked here; penRaise goes to the base as given.
            if (penFall == null)
            {
                throw new ArgumentNullException("penFall");
            }
            FallPen = penFall;
            RaisePen = penRaise;
            // Items is replaced with a list copy of the sequence, and ToList throws if items is
            // null.
            Items = items.ToList();

        }
        #endregion


        #region Properties

        public IPen RaisePen
        {
            get { return Pen; }
            set { Pen = value; }
        }
        IPen fallPen;

        public IPen FallPen
        {
            get { return fallPen; }
            set { fallPen = value; }
        }
        #endregion

        #region Methods
        public override void Draw(IDrawingContext dc)
        {
            if (this.arrPoints == null || !arrPoints.IsExist())
            {
                return;
            }
            Draw_HISTOGRAM(dc);
        }

        private void Draw_HISTOGRAM(IDrawingContext d)
        {
            GeometryGroup downGeo = new GeometryGroup();

            // The do-while moves i to the first valid point, starting from -1 so that index 0 is
            // tested. If no point is valid, i ends at Length and nothing is added.
            int i = -1;
            do
            {
                i = i + 1;
            }
            while (i < arrPoints.Length && !IsPointValid(arrPoints[i]));
            for (; i < arrPoints.Length; i++)
            {
                // Each point is checked again, and it must map through iStartPosition to an
                // in-range item that is not empty; NaN heights are skipped below.
                if (IsPointValid(arrPoints[i]) && i + iStartPosition >= 0 && i + iStartPosition <= Items.Count - 1 && !(Items[i + iStartPosition].IsEmptyItem))
                {
                    Point temp = new Point();
                    double dx = this.arrPoints[i].X;
                    double dy = this.arrPoints[i].Y;
                    if (!double.IsNaN(dy))
                    {
                        if (ItemXDistance >= 3)
                        {
                            temp.X =PointSnapper.SnapValue(dx);
                            temp.Y = PointSnapper.SnapValue(dy);
                            Point destPoint = new Point();
                            // The right edge sits one unit inside the next snapped slot, which
                            // leaves a gap: dx 10.2 and spacing 6 give a bar from x 10.5 to 15.5.
                            destPoint.X = PointSnapper.SnapValue(dx + ItemXDistance) -1;
                            destPoint.Y = collectRect.Bottom;

                            RectangleGeometry rg = new RectangleGeometry() { Rect = new Rect(temp, destPoint) };
                            rg.Freeze();

                            downGeo.Children.Add(rg);
                        }
                        else
                        {
                            Point temp0 = new Point();
                            Point temp1 = new Point();
                            double drawDistance = ItemXDistance / 2;
                            // Narrow bars collapse to one line at x snapped from dx plus half the
                            // spacing, so dx 10.2 with spacing 2 gives x 11.5.
                            temp0.X = temp1.X = PointSnapper.SnapValue(dx + drawDistance);
                            temp0.Y = PointSnapper.SnapValue(dy);
                            temp1.Y = collectRect.Bottom;

                            LineGeometry lg = new LineGeometry() { StartPoint = temp0, EndPoint = temp1 };
                            lg.Freeze();

                            downGeo.Children.Add(lg);
                        }
                    }
                }

            }
            (this.FallPen as DrawingPen).Freeze();
            downGeo.Freeze();
            (this.RaisePen as DrawingPen).Freeze();
            // A null brush leaves the rectangles unfilled, so wide bars appear as outlines in the
            // raise pen's colour.
            d.DrawGeometry(null, RaisePen, downGeo);
        }
        #endregion
    }
}
