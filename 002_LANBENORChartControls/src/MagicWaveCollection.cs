/*
 * Draws one small triangle per permitted stock item whose Value is 1 or -1. Each triangle has a
 * narrow base on a fixed level and a tip shifted by ValueChange. DrawRect(IDrawingContext) builds
 * the base and tip points through SnapthisPoint. It passes them to the overload that turns them
 * into a closed StreamGeometry and collects the shapes in two groups, filled red and green at the
 * end. Draw proceeds only when itemPoints holds entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.ChartControls
{
    public class MagicWaveCollection : ChartItemCollection
    {
        private IPen fallPen;

        private IPen penFenge = DrawingObjectFactory.CreatePen(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#667684")), 1);

        /// <summary>
        /// The base gets no fill and false for connected items; a null penFall throws
        /// ArgumentNullException, penRaise becomes the base Pen through RaisePen, and Items is
        /// replaced by a list built from items.
        /// </summary>
        public MagicWaveCollection(CollectionId id, IEnumerable<ChartItem> items,  IPen penRaise, IPen penFall, bool isItemDynamic = false)
               : base(id, items, penRaise, null, false, isItemDynamic)
        {
            if (penFall == null)
            {
                throw new ArgumentNullException("MagicWaveCollection fallpen is null");
            }

            FallPen = penFall;
            RaisePen = penRaise;
            Items = items.ToList();
        }

        #region attrib.
        /// <summary>
        /// Reads and writes the base Pen, so RaisePen and Pen refer to one stored pen.
        /// </summary>
        public IPen RaisePen
        {
            get
            {
                return this.Pen;
            }
            set
            {
                this.Pen = value;
            }
        }

        public IPen FallPen
        {
            get
            {
                return this.fallPen;
            }
            set
            {
                this.fallPen = value;
            }
        }

        #endregion attrib.

        /// <summary>
        /// 按照MagicWave，范围0-170
        /// </summary>
        /// <param name="dc"></param>
        public override void Draw(IDrawingContext dc)
        {
            if (itemPoints == null || !itemPoints.Any())
            {
                return;
            }

            this.DrawRect(dc);
        }

        private void DrawRect(IDrawingContext d)
        {
            if (this.Items.IsNull())
            {
                return;
            }

            GeometryGroup group = new GeometryGroup();
            GeometryGroup group1 = new GeometryGroup();
            IList<Point> listUp = new List<Point>();
            IList<Point> listDown = new List<Point>();
            double itemHalfDis = ItemXDistance / 2;
            // Half the base width: 1 pixel when items are closer than 3 pixels apart, otherwise 3,
            // so each base is 2 or 6 pixels wide.
            double penFengeW = 1d;

            if (itemHalfDis < 1.5)
            {
                penFengeW = 1;
            }
            else
            {
                penFengeW = 3;
            }

            // Scale from ValueChange to value units: the tip moves 50 units per unit of
            // ValueChange.
            double halfVariatRate = 50;
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Items[i] is StockItem item && !item.IsUnPermission)
                {
                    if (item.Value == 1)//红是跌
                    {
                        // Value 1 bases sit at level 20 and their tips move up from it; e.g.
                        // ValueChange 2 puts the tip at 20 + 2 * 50 = 120.
                        double val = 20;
                        Point point01 = SnapthisPoint(itemHalfDis, val, item.Date);
                        listUp.Add(new Point() { X = point01.X - penFengeW, Y = point01.Y });
                        listDown.Add(new Point() { X = point01.X + penFengeW, Y = point01.Y });
                        val += item.ValueChange * halfVariatRate;
                        Point point1 = SnapthisPoint(itemHalfDis, val, item.Date);
                        DrawRect(d, point1, listUp, listDown, group);
                    }
                    else if (item.Value == -1) //绿是涨
                    {
                        // Value -1 bases sit at level 180 and their tips move down from it; e.g.
                        // ValueChange 2 gives 180 - 100 = 80.
                        double val = 180;
                        Point point021 = SnapthisPoint(itemHalfDis, val, item.Date);
                        listUp.Add(new Point() { X = point021.X - penFengeW, Y = point021.Y });
                        listDown.Add(new Point() { X = point021.X + penFengeW, Y = point021.Y });
                        val -= item.ValueChange * halfVariatRate;
                        Point point2 = SnapthisPoint(itemHalfDis, val, item.Date);

                        DrawRect(d, point2, listUp, listDown, group1);
                    }
                    // Clearing after each item keeps every triangle to one base point per side;
                    // items with other values only clear the already empty lists.
                    listUp.Clear();
                    listDown.Clear();
                }
            }
            group.Freeze();
            group1.Freeze();
            // Value -1 triangles in group1 are filled green and Value 1 triangles in group red,
            // both outlined with penFenge.
            d.DrawGeometry(Brushes.Green, penFenge, group1);
            d.DrawGeometry(Brushes.Red, penFenge, group);
        }

        private void DrawRect(IDrawingContext d, Point initialPoint, IList<Point> sourceUp, IList<Point> sourceDown, GeometryGroup group)
        {
            StreamGeometry streamGeometry = new StreamGeometry();
            using (var geoContext = streamGeometry.Open())
            {
                // Starting at the tip and closing the figure joins tip, left base point and right
                // base point into one filled triangle.
                geoContext.BeginFigure(initialPoint, true, true);
                geoContext.PolyLineTo(sourceUp, true, false);
                geoContext.PolyLineTo(sourceDown, true, false);
            }

            streamGeometry.Freeze();
            group.Children.Add(streamGeometry);
        }
    }
}
