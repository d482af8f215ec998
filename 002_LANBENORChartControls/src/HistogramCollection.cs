/*
 * Draws a bar-style histogram in which each visible point becomes a bar from its Y down to the
 * bottom of the collection rectangle, colored by the item's IsRaise flag. The rise pen lives in
 * the base class's Pen and the fall pen in its own field. Draw checks that points exist and can be
 * drawn, then collects bars into two frozen geometry groups and paints each group with its pen in
 * one call. accPoints[i] pairs with Items[iStartPosition + i].
 */
namespace LANBENOR.ChartControls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using Drawing;
    using Model;
    
    /// <summary>
    /// 柱形图图表集合.
    /// </summary>
    public class HistogramCollection : ChartItemCollection
    {
        #region Field

        /// <summary>
        /// Pen for items whose IsRaise is false; the rise pen has no field of its own and is stored
        /// in the base Pen.
        /// </summary>
        private IPen fallPen;

        #endregion  Field

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="HistogramCollection" /> class.
        /// </summary>
        /// <param name="id">数据集合Id.</param>
        /// <param name="items">单元列表.</param>
        /// <param name="penRaise">上涨画笔.</param>
        /// <param name="penFall">下跌画笔.</param>
        /// <param name="isItemDynamic">单元是否动态生成.</param>
        public HistogramCollection(CollectionId id, IEnumerable<ChartItem> items, IPen penRaise, IPen penFall, bool isItemDynamic = false)
            : base(id, items, penRaise, null, false, isItemDynamic)
        {
            // Only the fall pen is checked; the rise pen goes to the base constructor and to
            // RaisePen as given.
            if (penFall == null)
            {
                throw new ArgumentNullException("penFall");
            }

            FallPen = penFall;
            RaisePen = penRaise;
            // Items becomes a new List built from the sequence, so later changes to the caller's
            // collection are not seen here.
            Items = items.ToList();
        }

        #endregion  Ctor

        #region Public Property

        /// <summary>
        /// Gets or sets 上涨画笔.
        /// </summary>
        public IPen RaisePen
        {
            // Reads and writes the base Pen, so any code using Pen gets the rise pen.
            get { return Pen; }
            set { Pen = value; }
        }

        /// <summary>
        /// Gets or sets 下跌画笔.
        /// </summary>
        public IPen FallPen
        {
            get { return fallPen; }
            set { fallPen = value; }
        }

        #endregion  Public Property

        #region IChartCollection Implements

        /// <summary>
        /// 绘制指标数据集合到指定的IDrawingContext上面重载.
        /// </summary>
        /// <param name="dc"> 绘图上下文.</param>
        public override void Draw(IDrawingContext dc)
        {
            // DrawHistogramItems depends on this guard to have a non-null point array.
            if (accPoints == null || !CanDrawCollection(accPoints))
            {
                return;
            }

            DrawHistogramItems(dc);
        }
        #endregion  IChartCollection Implements
        #region Private Method

        /// <summary>
        /// 绘制指标数据集合到指定的IDrawingContext上面.
        /// </summary>
        /// <param name="dc">作图上下文.</param>
        private void DrawHistogramItems(IDrawingContext dc)
        {
            // Moves start to the first point that IsPointValid accepts; the drawing loop begins
            // there.
            var start = -1;
            do
            {
                start++;
            } while (!IsPointValid(accPoints[start]));

            GeometryGroup raiseRect = new GeometryGroup();
            GeometryGroup fallRect = new GeometryGroup();
            GeometryGroup lineGroup = new GeometryGroup();
            double spotX, spotY;
            RectangleGeometry rect;
            LineGeometry line;

            Point startPoint = new Point();
            Point endPoint = new Point();

            double halfDistance = ItemXDistance / 2;
            for (; start < accPoints.Length; start++)
            {
                if (IsPointValid(accPoints[start]))
                {
                    spotX = accPoints[start].X;
                    spotY = accPoints[start].Y;
                    // A NaN Y has no height to draw, so the point is skipped even after
                    // IsPointValid passed it.
                    if (double.IsNaN(spotY))
                    {
                        continue;
                    }

                    GeometryGroup targetGeometryGroup = null;
                    // Items with IsRaise null get no bar at all; true goes to the rise group and
                    // false to the fall group.
                    if (Items[iStartPosition + start].IsRaise.HasValue)
                    {
                        if (Items[iStartPosition + start].IsRaise.Value)
                        {
                            targetGeometryGroup = raiseRect;
                        }
                        else
                        {
                            targetGeometryGroup = fallRect;
                        }
                    }

                    if (targetGeometryGroup == null)
                    {
                        continue;
                    }

                    //画线
                    if (ItemXDistance >= 3)
                    {
                        // Slots at least 3 wide get a rectangle from the snapped left edge to one
                        // unit before the snapped start of the next slot (spotX + ItemXDistance),
                        // leaving a gap between neighbours, and down to collectRect.Bottom.
                        startPoint.X = PointSnapper.SnapValue(spotX);
                        startPoint.Y = PointSnapper.SnapValue(spotY);
                        endPoint.X = PointSnapper.SnapValue(spotX + ItemXDistance) - 1;
                        endPoint.Y = collectRect.Bottom;
                        rect = new RectangleGeometry() { Rect = new Rect(startPoint, endPoint) };
                        rect.Freeze();
                        targetGeometryGroup.Children.Add(rect);
                    }
                    else
                    {
                        // Narrower slots get a single vertical line at the slot's center; with
                        // ItemXDistance 2 and spotX 40 the line stands at the snapped value of 41.
                        endPoint.X = startPoint.X = PointSnapper.SnapValue(spotX + halfDistance);
                        startPoint.Y = PointSnapper.SnapValue(spotY);
                        endPoint.Y = collectRect.Bottom;
                        line = new LineGeometry() { StartPoint = startPoint, EndPoint = endPoint };
                        line.Freeze();
                        targetGeometryGroup.Children.Add(line);
                    }
                }
            }

            ((DrawingPen)RaisePen).Freeze();
            ((DrawingPen)FallPen).Freeze();
            // Each shape was frozen before joining its group, and the groups are frozen here
            // before the single draw calls.
            raiseRect.Freeze();
            fallRect.Freeze();
            lineGroup.Freeze();
            // Brush and outline both come from the same pen, so rise and fall bars differ only by
            // which pen paints their group.
            dc.DrawGeometry(RaisePen.Brush, RaisePen, raiseRect);
            dc.DrawGeometry(FallPen.Brush, FallPen, fallRect);
        }
        #endregion  Private Method
    }
}
