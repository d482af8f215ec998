/*
 * Plots a series of StockItem values as a polyline and fills the area between that line and the
 * level of value 0, splitting the fill into a new polygon wherever the line crosses that level.
 * Draw walks the items once and keeps two lists for the current region: upper points at the values
 * and lower points at the same dates with value 0. At each crossing it closes the region with a
 * polygon helper and restarts both lists at the crossing point; the region still open after the
 * last item is closed with DrawClosingPolygon. All polygons go into one fill group and all value
 * points into one line, each drawn once.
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
    /// <summary>
    /// 买卖区域项目集合类
    /// </summary>
    public class LineZoneCollection : ChartItemCollection
    {
        private IPen _zoneLinePen;
        /// <summary>
        /// 买卖区域线笔
        /// </summary>
        private IPen zoneLinePen
        {
            get { return _zoneLinePen; }
            set { _zoneLinePen = value; }
        }
        private IPen _zonePen;
        /// <summary>
        /// 买卖区域填充笔
        /// </summary>
        private IPen zonePen
        {
            get { return _zonePen; }
            set { _zonePen = value; }
        }
        /// <summary>
        /// A fixed pen of width 1 that outlines the fill polygons and whose brush is passed for the
        /// value line.
        /// </summary>
        private IPen lineNoPen = DrawingObjectFactory.CreatePen(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3687C3EB")), 1);
        #region Private Var
        public static SolidColorBrush upColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#50FF0000"));
        public static SolidColorBrush downColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3D0090FF"));

        #endregion

        #region Constructors

        /// <summary>
        /// Only linePen and zonePen are kept here; linePen is also given to the base, with null as
        /// the second pen.
        /// </summary>
        public LineZoneCollection(CollectionId id, IEnumerable<ChartItem> items, IPen linePen, IPen zonePen, bool isItemConnected = true, bool isItemDynamic = false, TradePoint pointType = TradePoint.SellAndBuy, bool isNeedUp = true, bool isNeedDown = true, TradePointType drawType = TradePointType.OnlyRate)
            : base(id, items, linePen, null, isItemConnected, isItemDynamic)
        {
            zoneLinePen = linePen;
            this.zonePen = zonePen;
        }
        #endregion

        /// <summary>
        /// LineZoneCollection集合的重绘方法
        /// </summary>
        /// <param name="dc">绘图内容上下文</param>
        public override void Draw(LANBENOR.ChartControls.Drawing.IDrawingContext dc)
        {
            if (Items.IsNull())
                return;
            GeometryGroup fillGeoWin = new GeometryGroup();
            Point lastPoint;
            Point lastLowerPoint;
            Point crossPoint;
            GeometryGroup lineGeoWin = new GeometryGroup();
            IList<Point> newPoints;
            List<Point> backupPoints;
            int i;
            lastPoint = new Point();
            lastLowerPoint = new Point();
            StreamGeometry streamGeometry;
            Point curPoint1;
            IList<Point> strmPoints;
            StockItem prev;
            Point lastPoint1;
            bool firstPolygon;
            double halfDistance;

            strmPoints = new List<Point>() { };
            newPoints = new List<Point>() { };
            backupPoints = new List<Point>() { };
            firstPolygon = true;
            halfDistance = ItemXDistance / 2;
            for (i = 0; i < Items.Count; i++)
            {
                // Items that are not StockItem add no points, neither to the fill nor to the line.
                if ((prev = (Items[i] as StockItem)) != null)
                {
                    // curPoint1 is the item's value point; lastPoint1 is the same date at value 0,
                    // forming the lower edge of the fill.
                    curPoint1 = SnapthisPoint(halfDistance, prev.Value, prev.Date);

                    lastPoint1 = SnapthisPoint(halfDistance, 0, prev.Date);

                    if (i > 0)
                    {
                        // Tests the segment from the previous value point to this one against the
                        // baseline segment between their 0 points. A result equal to the default
                        // Point is treated as no crossing.
                        crossPoint = DrawSegLine.GetCrossPoint(curPoint1, lastPoint, lastPoint1, lastLowerPoint);
                        if (!Point.Equals(new Point(), crossPoint))
                        {
                            // The crossing ends both lists, and reversing the lower list makes the
                            // polygon run along the values left to right, then back along the
                            // baseline. Example: values A and then B on opposite sides give upper
                            // [A, C] and lower [C, A0], where C is the crossing and A0 is A's
                            // baseline point.
                            newPoints.Add(crossPoint);
                            backupPoints.Add(crossPoint);
                            backupPoints.Reverse();
                            // The first region has no crossing on its left, so it starts at its
                            // leftmost baseline point; later regions start at their leading
                            // crossing point.
                            if (firstPolygon == true)
                            {
                                firstPolygon = false;
                                DrawPolygon(dc, newPoints, backupPoints, fillGeoWin);
                            }
                            else
                            {
                                // no.1多边形左边起点都是第一个点
                                DrawPolygon(dc, newPoints.FirstOrDefault(), newPoints, backupPoints, fillGeoWin);
                            }
                            // The crossing becomes the shared first point of the next region on
                            // both lists.
                            newPoints.Clear();
                            backupPoints.Clear();
                            newPoints.Add(crossPoint);
                            backupPoints.Add(crossPoint);
                        }
                    }
                    newPoints.Add(curPoint1);
                    backupPoints.Add(lastPoint1);
                    // The last item closes the open region, with its lower list reversed in the
                    // same way. In the example, upper [C, B] and lower [B0, C].
                    if (i == Items.Count - 1)
                    {
                        backupPoints.Reverse();
                        if (newPoints.Count > 0 && backupPoints.Count > 0)
                        {
                            // no.2多边形只绘制右边了，左边起点都是第一个点
                            DrawClosingPolygon(dc, newPoints.FirstOrDefault(), newPoints, backupPoints, fillGeoWin);
                        }
                    }
                    // The current pair becomes the previous segment for the next crossing test.
                    lastPoint = curPoint1;
                    lastLowerPoint = lastPoint1;

                    // Every value point also joins the single polyline, whichever region it falls
                    // in.
                    strmPoints.Add(curPoint1);
                }
            }
            streamGeometry = new StreamGeometry();

            using (StreamGeometryContext ctx = streamGeometry.Open())
            {
                // The figure is neither filled nor closed, so the line is only stroked.
                ctx.BeginFigure(strmPoints.FirstOrDefault(), isFilled: false, isClosed: false);
                ctx.PolyLineTo(strmPoints, (true), false);
            }
            streamGeometry.Freeze();
            lineGeoWin.Children.Add(streamGeometry);

            fillGeoWin.Freeze();
            lineGeoWin.Freeze();
            // Regions are filled with zonePen's brush and outlined by lineNoPen; the value line is
            // stroked with zoneLinePen.
            dc.DrawGeometry(zonePen.Brush, lineNoPen, fillGeoWin);
            dc.DrawGeometry(lineNoPen.Brush, zoneLinePen, lineGeoWin);
        }

        /// <summary>
        /// Callers pass the first upper point as startPoint, so the figure runs from it along the
        /// values, back along the reversed baseline, and closes to the start.
        /// </summary>
        private void DrawPolygon(LANBENOR.ChartControls.Drawing.IDrawingContext dc, Point startPoint, IList<Point> upperPoints, IList<Point> lowerPoints, GeometryGroup geoWin)
        {
            StreamGeometry streamGeometry;
            streamGeometry = new StreamGeometry();

            using (StreamGeometryContext ctx = streamGeometry.Open())
            {
                ctx.BeginFigure(startPoint, isFilled: true, isClosed: true);
                ctx.PolyLineTo(upperPoints, true, false);
                ctx.PolyLineTo(lowerPoints, true, false);
            }
            streamGeometry.Freeze();
            geoWin.Children.Add(streamGeometry);
        }

        /// <summary>
        /// After the values, an explicit segment drops from the last value to the first lower
        /// point, the rightmost baseline point, before the figure runs back along the baseline and
        /// closes.
        /// </summary>
        private void DrawClosingPolygon(LANBENOR.ChartControls.Drawing.IDrawingContext dc, Point startPoint, IList<Point> upperPoints, IList<Point> lowerPoints, GeometryGroup geoWin)
        {
            StreamGeometry streamGeometry;
            streamGeometry = new StreamGeometry();
            using (StreamGeometryContext ctx = streamGeometry.Open())
            {
                ctx.BeginFigure(startPoint, isFilled: true, isClosed: true);
                ctx.PolyLineTo(upperPoints, true, false);
                ctx.LineTo(lowerPoints.FirstOrDefault(), true, false);
                ctx.PolyLineTo(lowerPoints, true, false);
            }
            streamGeometry.Freeze();
            geoWin.Children.Add(streamGeometry);
        }

        /// <summary>
        /// The first region's figure begins at the last lower point (the leftmost baseline point
        /// after reversal), rises to the first value, follows the values to the crossing and
        /// returns along the baseline.
        /// </summary>
        private void DrawPolygon(LANBENOR.ChartControls.Drawing.IDrawingContext dc, IList<Point> upperPoints, IList<Point> lowerPoints, GeometryGroup geoWin)
        {
            StreamGeometry streamGeometry;
            streamGeometry = new StreamGeometry();
            using (StreamGeometryContext ctx = streamGeometry.Open())
            {
                var firstPoint = upperPoints.FirstOrDefault();
                var lastPoint = lowerPoints.LastOrDefault();
                ctx.BeginFigure(lastPoint, isFilled: true, isClosed: true);
                ctx.LineTo(firstPoint, true, false);
                ctx.PolyLineTo(upperPoints, true, false);
                ctx.PolyLineTo(lowerPoints, true, false);
            }
            streamGeometry.Freeze();
            geoWin.Children.Add(streamGeometry);
        }
    }
}
