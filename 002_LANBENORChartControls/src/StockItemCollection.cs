/*
 * Turns a window of StockItems into screen geometry and draws it as candles, bars or a close-price
 * line, depending on ItemStyle. CalculateCollectionPoints fills the shared points array with close
 * y values and the parallel verticalLines array with high, low and open y values.
 * FindMaxAndMinIndex records which visible positions hold the extremes that GetMaxValue and
 * GetMinValue report, and Draw then reads both arrays. Positions are relative to iStartPosition,
 * and StockAt converts them to item indexes. Rising and falling items use separate pens.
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
    /// K 线：每个单元画最高最低价的影线和开收盘价的实体；点集的 Y 为收盘价位置
    /// </summary>
    public class StockItemCollection : ChartItemCollection
    {
        /// <summary>
        /// Set to the rise pen when the constructor gets null; lineFallPen and rectFallPen also
        /// fall back to it if it is later set to null.
        /// </summary>
        private IPen fallPen;

        public StockItemCollection(CollectionId id, IEnumerable<StockItem> items, IPen raisePen, IPen fallPen, Brush fill, bool isItemDynamic = true, StockItemStyle itemStyle = StockItemStyle.Candle)
            : base(id, items, raisePen, fill, true, isItemDynamic)
        {
            this.fallPen = fallPen ?? raisePen;
            ItemStyle = itemStyle;
        }

        public StockItemStyle ItemStyle { get; set; }

        /// <summary>
        /// 每个点的最高、最低、开盘价位置（点集的 Y 为收盘价）
        /// </summary>
        protected VerticalLine[] verticalLines = new VerticalLine[0];

        protected IPen lineRaisePen
        {
            get { return RaisePen; }
        }

        protected IPen lineFallPen
        {
            get { return FallPen ?? RaisePen; }
        }

        protected IPen rectRaisePen
        {
            get { return RaisePen; }
        }

        protected IPen rectFallPen
        {
            get { return FallPen ?? RaisePen; }
        }

        /// <summary>
        /// RaisePen is the base Pen, so setting either one changes the rising pen and the pen base
        /// drawing uses.
        /// </summary>
        public IPen RaisePen
        {
            get { return Pen; }
            set { Pen = value; }
        }

        public IPen FallPen
        {
            get { return fallPen; }
            set { fallPen = value; }
        }

        /// <summary>
        /// Keeps verticalLines the same length as points whenever the base reallocates; a negative
        /// length yields an empty array.
        /// </summary>
        protected override void RearrayPointCollection(int length)
        {
            base.RearrayPointCollection(length);
            verticalLines = new VerticalLine[Math.Max(0, length)];
        }

        public override void CalculateCollectionPoints()
        {
            if (points == null)
            {
                return;
            }
            // Reallocates when the lengths differ, so indexing both arrays by i stays in bounds.
            if (verticalLines == null || verticalLines.Length != points.Length)
            {
                verticalLines = new VerticalLine[points.Length];
            }
            double maxValue, minValue;
            // The range is read once, so all four y values of every item share one scale.
            GetRange(out maxValue, out minValue);
            for (int i = 0; i < points.Length; i++)
            {
                StockItem item = StockAt(i);
                if (item != null && IsItemValid(item))
                {
                    points[i].Y = ValueToY(item.Close, maxValue);
                    verticalLines[i].YHigh = ValueToY(item.High, maxValue);
                    verticalLines[i].YLow = ValueToY(item.Low, maxValue);
                    verticalLines[i].YOpen = ValueToY(item.Open, maxValue);
                }
                else
                {
                    // Missing or invalid items get infinite y values, so they can be told apart
                    // from real points.
                    points[i].Y = double.PositiveInfinity;
                    verticalLines[i].YHigh = verticalLines[i].YLow = verticalLines[i].YOpen = double.PositiveInfinity;
                }
            }
        }

        private StockItem StockAt(int position)
        {
            // Example: iStartPosition 100 and position 3 give item 103; a negative position, such
            // as the -1 left when no extreme was found, returns null.
            int index = iStartPosition + position;
            return position >= 0 && IsVisibleIndex(index) ? Items[index] as StockItem : null;
        }

        protected override void FindMaxAndMinIndex()
        {
            double maxValue = double.MinValue;
            double minValue = double.MaxValue;
            double maxVolumn = double.MinValue;
            double minVolumn = double.MaxValue;
            // -1 means no extreme was found, and GetMaxValue and GetMinValue then return 0.
            iMaxPosition = iMinPosition = iMaxVolumnPosition = iMinVolumnPosition = -1;
            if (points == null)
            {
                return;
            }
            for (int i = 0; i < points.Length; i++)
            {
                StockItem item = StockAt(i);
                if (item == null || !IsItemValid(item))
                {
                    continue;
                }
                // Linear style measures extremes on closes only, so highs and lows outside the
                // close range do not widen the scale.
                double high = ItemStyle == StockItemStyle.Linear ? item.Close : item.High;
                double low = ItemStyle == StockItemStyle.Linear ? item.Close : item.Low;
                if (high > maxValue)
                {
                    maxValue = high;
                    iMaxPosition = i;
                }
                if (low < minValue)
                {
                    minValue = low;
                    iMinPosition = i;
                }
                // Volume extremes are tracked in the same pass, over the same valid items.
                if (item.Volumn > maxVolumn)
                {
                    maxVolumn = item.Volumn;
                    iMaxVolumnPosition = i;
                }
                if (item.Volumn < minVolumn)
                {
                    minVolumn = item.Volumn;
                    iMinVolumnPosition = i;
                }
            }
        }

        /// <summary>
        /// Reads the item at the recorded position rather than rescanning, so FindMaxAndMinIndex
        /// must have run for the current window.
        /// </summary>
        public override double GetMaxValue()
        {
            StockItem item = StockAt(iMaxPosition);
            if (item == null)
            {
                return 0d;
            }
            return ItemStyle == StockItemStyle.Linear ? item.Close : item.High;
        }

        public override double GetMinValue()
        {
            StockItem item = StockAt(iMinPosition);
            if (item == null)
            {
                return 0d;
            }
            return ItemStyle == StockItemStyle.Linear ? item.Close : item.Low;
        }

        public override void Draw(IDrawingContext dc)
        {
            if (!CanDrawCollection(points))
            {
                return;
            }
            if (ItemStyle == StockItemStyle.Linear)
            {
                // Linear style hands off to the base drawing of the close points.
                base.Draw(dc);
                return;
            }
            GeometryGroup raiseLines = new GeometryGroup();
            GeometryGroup fallLines = new GeometryGroup();
            GeometryGroup raiseBodies = new GeometryGroup();
            GeometryGroup fallBodies = new GeometryGroup();
            double half = ItemXDistance / 2;
            for (int i = 0; i < points.Length; i++)
            {
                StockItem item = StockAt(i);
                if (item == null || !IsItemValid(item) || !IsPointValid(points[i]))
                {
                    continue;
                }
                // An explicit IsRaise takes precedence; otherwise a close equal to the open counts
                // as rising.
                bool isRaise = item.IsRaise ?? item.Close >= item.Open;
                GeometryGroup lines = isRaise ? raiseLines : fallLines;
                GeometryGroup bodies = isRaise ? raiseBodies : fallBodies;
                double left = PointSnapper.SnapValue(points[i].X);
                double center = PointSnapper.SnapValue(points[i].X + half);
                double right = PointSnapper.SnapValue(points[i].X + ItemXDistance);
                double highY = PointSnapper.SnapValue(verticalLines[i].YHigh);
                double lowY = PointSnapper.SnapValue(verticalLines[i].YLow);
                double openY = PointSnapper.SnapValue(verticalLines[i].YOpen);
                double closeY = PointSnapper.SnapValue(points[i].Y);
                // America draws the high-low stem, a left open tick and a right close tick;
                // British omits the open tick.
                if (ItemStyle == StockItemStyle.America || ItemStyle == StockItemStyle.British)
                {
                    AddLine(lines, new Point(center, highY), new Point(center, lowY));
                    if (ItemStyle == StockItemStyle.America)
                    {
                        AddLine(lines, new Point(left, openY), new Point(center, openY));
                    }
                    AddLine(lines, new Point(center, closeY), new Point(right, closeY));
                    continue;
                }
                double top = Math.Min(openY, closeY);
                double bottom = Math.Max(openY, closeY);
                // Under 3 px spacing there is no room for a body, so only the high-low stem is
                // drawn.
                if (ItemXDistance < 3)
                {
                    AddLine(lines, new Point(center, highY), new Point(center, lowY));
                    continue;
                }
                // Wicks run from the high to the body top and from the body bottom to the low,
                // leaving the body area clear.
                AddLine(lines, new Point(center, highY), new Point(center, top));
                AddLine(lines, new Point(center, bottom), new Point(center, lowY));
                // A body less than one pixel tall, for example open y 200 and close y 200.4,
                // becomes a horizontal line so it stays visible.
                if (bottom - top < 1)
                {
                    AddLine(lines, new Point(left, top), new Point(right, top));
                }
                else
                {
                    RectangleGeometry body = new RectangleGeometry(new Rect(new Point(left, top), new Point(right, bottom)));
                    body.Freeze();
                    bodies.Children.Add(body);
                }
            }
            raiseLines.Freeze();
            fallLines.Freeze();
            raiseBodies.Freeze();
            fallBodies.Freeze();
            // CandleSolid fills rising bodies with the pen's brush; other styles use Fill, or
            // transparent when Fill is null. Falling bodies are always filled with the fall pen's
            // brush.
            Brush raiseFill = ItemStyle == StockItemStyle.CandleSolid ? rectRaisePen.Brush : (Fill ?? Brushes.Transparent);
            // Four draw calls, one per group, cover every visible item.
            dc.DrawGeometry(null, lineRaisePen, raiseLines);
            dc.DrawGeometry(raiseFill, rectRaisePen, raiseBodies);
            dc.DrawGeometry(null, lineFallPen, fallLines);
            dc.DrawGeometry(rectFallPen.Brush, rectFallPen, fallBodies);
        }

        /// <summary>
        /// Each line is frozen before it joins the group.
        /// </summary>
        private static void AddLine(GeometryGroup group, Point start, Point end)
        {
            LineGeometry line = new LineGeometry(start, end);
            line.Freeze();
            group.Children.Add(line);
        }
    }
}
