/*
 * Draws a periodic line tool: a vertical line through the start key point labelled "S", then more
 * vertical lines repeated every (lineEnd.X − lineStart.X) units across the work zone, each
 * labelled with a running count of chart items. The two key points live in lineStart and lineEnd.
 * Draw, Contains and IntersectsWith read them, and Move, MoveManageTo and UpdatePoints rewrite
 * them. Contains steps through the repeated lines in the same way as Draw, so a hit lands on a
 * painted line. UpdatePointsValue and UpdatePoints convert the key points to and from the base
 * Points array.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.Model;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 周期线
    /// </summary>
    public class DrawPeriodLine : CustomBaseDraw
    {
        /// <summary>
        /// 终止点
        /// </summary>
        protected Point lineEnd;

        /// <summary>
        /// 起始点
        /// </summary>
        protected Point lineStart;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawPeriodLine" /> class.
        /// </summary>
        /// <param name="point1">起始点.</param>
        /// <param name="point2">终止点.</param>
        /// <param name="id">The identifier.</param>
        public DrawPeriodLine(Point point1, Point point2, string id)
            : base(id)
        {
            this.ToolType = ToolLineTypeEnum.PeriodLine;
            this.lineStart = point1;
            this.lineEnd = point2;
            this.RefreshDrawing(false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawPeriodLine" /> class.
        /// </summary>
        /// <param name="graphicInfo"></param>
        /// <param name="chartControl"></param>
        public DrawPeriodLine(TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
        {
        }

        /// <summary>
        /// Gets the key point count
        /// </summary>
        public override int KeyPointCount
        {
            // Two handles: 1 is lineStart and 2 is lineEnd, matching GetManagePoint and the
            // 1..KeyPointCount loop in GetHitKeyPoint.
            get { return 2; }
        }

        #region 绘图

        /// <summary>
        /// 绘出
        /// </summary>
        /// <param name="drawingContext">绘图绘出的上下文.</param>
        /// <exception cref="System.ArgumentNullException">drawingContext</exception>
        public override void Draw(DrawingContext drawingContext)
        {
            // Without a chart there is no item spacing to step by, so nothing is drawn. This check
            // comes before the context check, so a null context with no chart returns silently.
            if (_chart == null)
            {
                return;
            }

            if (drawingContext == null)
            {
                throw new ArgumentNullException("drawingContext");
            }

            // Only the X of lineStart is used here. The line always spans the full height of the
            // work zone, whatever the Y of either key point.
            var rect = this.WorkZone;
            var startPos = new Point(this.lineStart.X, rect.Top);
            var endPos = new Point(this.lineStart.X, rect.Bottom);

            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), LineWidth), startPos, endPos);

            // The base line is marked "S", 2 units right of the line and 10 below the top edge;
            // the repeated lines use the same offsets.
            var text = _chart.CTGGetFormattedText("S", new SolidColorBrush(LineColor));
            var point = new Point(startPos.X + 2, rect.Top + 10);
            drawingContext.DrawText(text, point);
            // The period is the signed horizontal gap between the two key points, so a negative
            // gap repeats the lines leftward.
            var deltaX = this.lineEnd.X - this.lineStart.X;

            double itemXDistance = _chart.CTGGetItemXDistance();

            // The span is kept positive so the division below is defined, and the item distance
            // gets a floor of 5.
            double itemXSpan = _chart.CTGGetItemXSpan();
            if (itemXSpan <= 0)
            {
                itemXSpan = 0.1;
            }

            if (itemXDistance < 5)
            {
                itemXDistance = 5;
            }

            // A period narrower than one item distance is widened to exactly one and keeps its
            // sign. A zero gap is not positive, so it becomes −itemXDistance and repeats leftward.
            // Example: a gap of 3 with distance 8 becomes 8.
            if (Math.Abs(deltaX) < Math.Abs(itemXDistance))
            {
                deltaX = deltaX > 0 ? itemXDistance : -itemXDistance;
            }

            var xpos = this.lineStart.X;

            if (itemXSpan <= 0)
            {
                return;
            }

            // num is how many item spans one period covers, rounded up toward positive infinity,
            // and each drawn line adds num to the label. Example: start X 100, end X 130 and span
            // 10 give num 3, with lines at 130, 160, 190 labelled 3, 6, 9. A gap of −25 gives
            // ceil(−2.5) = −2, shown as 2, 4 because the absolute value is printed.
            var num = (int)Math.Ceiling((deltaX / itemXSpan));
            var i = 0;

            // Steps one period at a time; the first line that would fall outside the work zone's
            // left or right edge ends the loop.
            while (true)
            {
                xpos += deltaX;
                if (Math.Abs(deltaX) < itemXDistance)
                {
                    break;
                }

                if (xpos <= rect.Right && xpos >= rect.Left)
                {
                    var pos1 = new Point(xpos, rect.Top);
                    var pos2 = new Point(xpos, rect.Bottom);
                    drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), LineWidth), pos1, pos2);
                    i = i + num;
                    text = _chart.CTGGetFormattedText(Math.Abs(i).ToString(), new SolidColorBrush(LineColor));
                    point = new Point(xpos + 2, rect.Top + 10);
                    drawingContext.DrawText(text, point);
                }
                else
                {
                    break;
                }
            }

            // Base drawing runs after the lines, so anything it paints sits on top of them.
            base.Draw(drawingContext);
        }

        #endregion 绘图

        #region 点击

        /// <summary>
        /// Handles are checked first and only while selected, returning 1 or 2, so a handle wins
        /// over the body. Otherwise the method returns 0 for a hit on any line and −1 for a miss.
        /// </summary>
        public override int GetHitKeyPoint(Point point)
        {
            if (this.IsSelected)
            {
                for (int i = 1; i <= this.KeyPointCount; i++)
                {
                    if (GetManageRect(i).Contains(point))
                    {
                        return i;
                    }
                }
            }

            if (this.Contains(point))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// 点击点测试 ========线必须点击到线上才行
        /// </summary>
        /// <param name="point">检测点是否点击到图形.</param>
        /// <param name="showTip"></param>
        /// <returns></returns>
        public override bool Contains(Point point, bool showTip = false)
        {
            Rect rect = this.WorkZone;
            if (!IsPointInDrawRect(point))
            {
                return false;
            }

            var l = rect.Left;
            var r = rect.Right;

            var pos1 = new Point(this.lineStart.X, rect.Top);
            var pos2 = new Point(this.lineStart.X, rect.Bottom);

            // The base line is tested first, widened to HitLineWidth; the repeated lines are
            // walked only when it misses.
            var isNearLine = new LineGeometry(pos1, pos2).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point);
            if (!isNearLine)
            {
                var deltaX = this.lineEnd.X - this.lineStart.X;

                // The floor here is 1. Any positive floor makes each step move xpos, so the walk
                // always reaches an edge and returns false.
                var itemXDistance = _chart.CTGGetItemXDistance();
                if (itemXDistance < 1)
                {
                    itemXDistance = 1;
                }

                if (Math.Abs(deltaX) < Math.Abs(itemXDistance))
                {
                    deltaX = deltaX > 0 ? itemXDistance : -itemXDistance;
                }

                var xpos = this.lineStart.X;
                while (true)
                {
                    Point pos;
                    xpos += deltaX;
                    // Passing the work zone's left or right edge means no line matched.
                    if (xpos > r || xpos < l)
                    {
                        return false;
                    }

                    pos1 = new Point(xpos, rect.Top);
                    pos = new Point(xpos, rect.Bottom);
                    if (new LineGeometry(pos1, pos).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point))
                    {
                        break;
                    }
                }
            }

            return true;
        }

        #endregion 点击

        #region 管理

        public override Cursor GetManageCursor(int manageNum)
        {
            // Both handles show the diagonal resize cursor; any other number, including 0 for the
            // body, gets the arrow.
            switch (manageNum)
            {
                case 1:
                case 2:
                    return Cursors.SizeNWSE;

                default:
                    return Cursors.Arrow;
            }
        }

        public override Point GetManagePoint(int manageNum)
        {
            // Any number other than 1 maps to lineEnd.
            return manageNum == 1 ? this.lineStart : this.lineEnd;
        }

        #endregion 管理

        #region 范围内

        /// <summary>
        /// 判断所绘制的图形是否在矩形范围内
        /// </summary>
        /// <param name="rectangle">矩形范围.</param>
        /// <returns>是否相交</returns>
        public override bool IntersectsWith(Rect rectangle)
        {
            // Tests the segment between the two key points, widened by HitLineWidth, not the
            // vertical lines that Draw paints. Any overlap with the rectangle counts.
            var geom1 = new RectangleGeometry(rectangle);
            var line = new LineGeometry(this.lineStart, this.lineEnd);
            var geom2 = line.GetWidenedPathGeometry(new Pen(Brushes.Black, this.HitLineWidth));

            var result = System.Windows.Media.Geometry.Combine(geom1, geom2, GeometryCombineMode.Intersect, null);
            return !result.IsEmpty();
        }

        #endregion 范围内

        #region 移动

        /// <summary>
        /// 移动图形
        /// </summary>
        /// <param name="deltaX">移动的水平位移.</param>
        /// <param name="deltaY">移动的垂直位移.</param>
        public override void Move(double deltaX, double deltaY)
        {
            // Only the new start X goes through CanMove. When it passes, both points shift by the
            // same delta, so the period is kept.
            if (this.CanMove(this.lineStart.X + deltaX))
            {
                this.lineStart.X = this.lineStart.X + deltaX;
                this.lineStart.Y = this.lineStart.Y + deltaY;
                this.lineEnd.X = this.lineEnd.X + deltaX;
                this.lineEnd.Y = this.lineEnd.Y + deltaY;
                this.RefreshDrawing(false);
            }
        }

        #endregion 移动

        #region 管理点

        /// <summary>
        /// 移动管理点到point
        /// </summary>
        /// <param name="point">管理点要移动的位置</param>
        /// <param name="manageNum">管理点的序号.</param>
        public override void MoveManageTo(Point point, int manageNum)
        {
            // A handle dropped outside the drawing rectangle is ignored and both points stay
            // unchanged.
            if (!IsPointInDrawRect(point))
            {
                return;
            }

            if (manageNum == 1)
            {
                this.lineStart = point;
            }
            else
            {
                // deltaX is the spacing before the drag, read before lineEnd is overwritten.
                var deltaX = this.lineEnd.X - this.lineStart.X;

                var itemXDistance = _chart.CTGGetItemXDistance();
                this.lineEnd = point;

                // If the old spacing was nonzero but under one item distance, the new end is
                // pushed one more item distance along X. Example: old start 100, old end 103,
                // distance 8, drag to X 150: 3 < 8, so lineEnd.X becomes 158.
                if (Math.Abs(deltaX) < Math.Abs(itemXDistance) && Math.Abs(deltaX) > 0)
                {
                    deltaX = itemXDistance;
                    this.lineEnd.X += deltaX;
                }
            }

            this.RefreshDrawing(false);
        }

        #endregion 管理点

        #region 公式生成

        public override void UpdatePoints()
        {
            // Points is read back only when it holds exactly two entries; otherwise the key points
            // stay as they are. No refresh follows.
            if (this.Points != null && this.Points.Length == 2)
            {
                this.lineStart = this.Points[0];
                this.lineEnd = this.Points[1];
            }
        }

        public override void UpdatePointsValue()
        {
            this.Points = new Point[] { this.lineStart, this.lineEnd };
            // ValuePoints is replaced by a fresh two-slot array, and nothing here fills its
            // entries.
            this.ValuePoints = new ValuePoint[2];
        }

        #endregion 公式生成
    }
}
