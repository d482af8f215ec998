/*
 * Fills the area between two lines, each StockItem's Value and its ValueChange. The area is split
 * into bands wherever the two lines cross, and each band is coloured by which line reaches further
 * down the screen. Draw walks Items once, maps both values to snapped points, and collects them in
 * startPnts (Value line) and endPnts (ValueChange line). At each crossing, one of the
 * DrawingTradeTrendUnit overloads closes the band so far into a StreamGeometry and a new band
 * starts at the crossing. At the last item DrawingLastTradeTrendUnit closes the final band, and
 * all bands are drawn through two GeometryGroups with one call each.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 交易趋势集合
    /// </summary>
    public class TradinPotentialCollection : ChartItemCollection
    {
        #region 成员

        /// <summary>
        /// 上升色
        /// </summary>
        public static SolidColorBrush upColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ef4e3b"));

        /// <summary>
        /// 下降色
        /// </summary>
        public static SolidColorBrush downColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#5fb621"));

        /// <summary>
        /// 线条上升
        /// </summary>
        private IPen upPen = DrawingObjectFactory.CreatePen(upColor, 1);

        /// <summary>
        /// 线条下降
        /// </summary>
        private IPen downPen = DrawingObjectFactory.CreatePen(downColor, 1);

        /// <summary>
        /// 白色线条，用于分隔上下色
        /// </summary>
        private IPen whitePen = DrawingObjectFactory.CreatePen(new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ffd4d5dc")), 1);

        #endregion 成员

        /// <summary>
        /// 构造
        /// </summary>
        public TradinPotentialCollection(CollectionId id, IEnumerable<ChartItem> items, IPen pen, Brush fill, bool isItemConnected = true, bool isItemDynamic = false, TradePoint pointType = TradePoint.None, bool isNeedUp = true, bool isNeedDown = true, TradePointType drawType = TradePointType.Point) : base(id, items, pen, fill, isItemConnected, isItemDynamic)
        {
        }

        /// <summary>
        /// 绘图
        /// </summary>
        /// <param name="dc">绘图上下文</param>
        public override void Draw(IDrawingContext dc)
        {
            // Nothing is drawn when Items.IsNull() reports true.
            if (Items.IsNull())
            {
                return;
            }

            GeometryGroup upGroup = new GeometryGroup();
            GeometryGroup downGroup = new GeometryGroup();

            // The last* points carry the previous StockItem's two points into the next pass, so
            // each step can test the segment between them for a crossing.
            Point crossPoint = new Point(), lastValuePoint = new Point(), lastValueChangePoint = new Point();
            IList<Point> startPnts = new List<Point>(), endPnts = new List<Point>();
            // isStartUp stays true until the first band is closed; the first band is built with a
            // different outline overload.
            bool isStartUp = true;
            // Both points of every item sit half an item spacing right of the converted X.
            double halfXDistance = ItemXDistance / 2;//画点时X的偏移量
            for (int i = 0; i < Items.Count; i++)
            {
                // Entries that are not a StockItem are skipped and leave the previous points
                // unchanged.
                if (!(Items[i] is StockItem si))
                {
                    continue;
                }

                Point valuePoint = SnapthisPoint(halfXDistance, si.Value, si.Date);
                Point valueChangePoint = SnapthisPoint(halfXDistance, si.ValueChange, si.Date);

                if (i > 0)
                {
                    // GetCrossPoint tests the previous-to-current segment of each line; a default
                    // Point, (0,0), is read as no crossing.
                    crossPoint = DrawSegLine.GetCrossPoint(valuePoint, lastValuePoint, valueChangePoint, lastValueChangePoint);
                    //交叉点不等于空则即将绘制多空趋势图
                    if (!Point.Equals(new Point(), crossPoint))
                    {
                        startPnts.Add(crossPoint);
                        endPnts.Add(crossPoint);
                        // The ValueChange points are reversed so that, joined after the Value
                        // points, they trace the band's outline back toward where it began.
                        endPnts = endPnts.Reverse().ToList();
                        // Screen Y grows downward, so a larger maximum Y on the Value side means
                        // the Value line dips lower in this band; such bands go to downGroup and
                        // the rest to upGroup.
                        bool isUp = startPnts.Max(item => item.Y) > endPnts.Max(item => item.Y);
                        if (isStartUp)
                        {
                            isStartUp = false;
                            DrawingTradeTrendUnit(dc, startPnts, endPnts, isUp ? downGroup : upGroup);
                        }
                        else
                        {
                            // Later bands start at the first entry of startPnts, which is the
                            // crossing that opened the band.
                            DrawingTradeTrendUnit(dc, startPnts.FirstOrDefault(), startPnts, endPnts, isUp ? downGroup : upGroup);
                        }

                        // The crossing is shared: it ends this band and starts the next one on
                        // both lines.
                        startPnts.Clear();
                        endPnts.Clear();
                        startPnts.Add(crossPoint);
                        endPnts.Add(crossPoint);
                    }
                }

                startPnts.Add(valuePoint);
                endPnts.Add(valueChangePoint);

                // At the last item the open band is closed whether or not a crossing just
                // occurred, so the area after the final crossing is filled too.
                if (i == Items.Count - 1)
                {
                    endPnts = endPnts.Reverse().ToList();
                    bool up = startPnts.Max(item => item.Y) > endPnts.Max(item => item.Y);
                    if (startPnts.Count > 0 && endPnts.Count > 0)
                    {
                        DrawingLastTradeTrendUnit(dc, startPnts.FirstOrDefault(), startPnts, endPnts, up ? downGroup : upGroup);
                    }
                }

                lastValuePoint = valuePoint;
                lastValueChangePoint = valueChangePoint;
            }

            upGroup.Freeze();
            downGroup.Freeze();

            // downGroup is filled with Brushes.Green and upGroup with Brushes.Red, both outlined
            // with whitePen; upGroup is drawn second, so it lies on top where the two meet.
            dc.DrawGeometry(Brushes.Green, whitePen, downGroup);
            dc.DrawGeometry(Brushes.Red, whitePen, upGroup);
        }

        #region 私有方法

        /// <summary>
        /// 绘制趋势
        /// </summary>
        /// <param name="dc">绘图上下文</param>
        /// <param name="startPnt">起点</param>
        /// <param name="topPnts">上边点集</param>
        /// <param name="bottomPnts">下边点集</param>
        /// <param name="bg">几何组</param>
        private void DrawingTradeTrendUnit(IDrawingContext dc, Point startPnt, IList<Point> topPnts, IList<Point> bottomPnts, GeometryGroup bg)
        {
            // Builds a filled, closed figure from startPnt through the top points and then the
            // bottom points, and adds it frozen to the chosen group; the closing side runs from
            // the last bottom point back to startPnt.
            StreamGeometry geo = new StreamGeometry();
            using (StreamGeometryContext open = geo.Open())
            {
                open.BeginFigure(startPnt, true, true);
                open.PolyLineTo(topPnts, true, false);
                open.PolyLineTo(bottomPnts, true, false);
            }

            geo.Freeze();
            bg.Children.Add(geo);
        }

        /// <summary>
        /// 绘制最后一段趋势
        /// </summary>
        /// <param name="dc">绘图上下文</param>
        /// <param name="startPnt">起点</param>
        /// <param name="topPnts">上边点集</param>
        /// <param name="bottomPnts">下边点集</param>
        /// <param name="bg">几何组</param>
        private void DrawingLastTradeTrendUnit(IDrawingContext dc, Point startPnt, IList<Point> topPnts, IList<Point> bottomPnts, GeometryGroup bg)
        {
            StreamGeometry geo = new StreamGeometry();
            using (StreamGeometryContext open = geo.Open())
            {
                // Same as the other overload, except for an explicit line from the last top point
                // to the first bottom point before the bottom points are traced.
                open.BeginFigure(startPnt, true, true);
                open.PolyLineTo(topPnts, true, false);
                open.LineTo(bottomPnts.FirstOrDefault(), true, false);
                open.PolyLineTo(bottomPnts, true, false);
            }

            geo.Freeze();
            bg.Children.Add(geo);
        }

        /// <summary>
        /// 绘制趋势
        /// </summary>
        /// <param name="dc">绘图上下文</param>
        /// <param name="topPnts">上边点集</param>
        /// <param name="bottomPnts">下边点集</param>
        /// <param name="bg">几何组</param>
        private void DrawingTradeTrendUnit(IDrawingContext dc, IList<Point> topPnts, IList<Point> bottomPnts, GeometryGroup bg)
        {
            StreamGeometry geo = new StreamGeometry();
            using (StreamGeometryContext open = geo.Open())
            {
                Point startPnt = topPnts.FirstOrDefault();
                Point endPnt = bottomPnts.LastOrDefault();
                // The first band has no opening crossing, so the figure begins at the last bottom
                // point, which after reversal is the first item's ValueChange point, and steps to
                // the first Value point before tracing both lists.
                open.BeginFigure(endPnt, true, true);
                open.LineTo(startPnt, true, false);
                open.PolyLineTo(topPnts, true, false);
                open.PolyLineTo(bottomPnts, true, false);
            }

            geo.Freeze();
            bg.Children.Add(geo);
        }
        #endregion
    }
}
