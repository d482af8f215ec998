/*
 * A user-drawn straight line tool with two key points, StartPoint (1) and EndPoint (2). Draw
 * strokes the segment between them, while Contains and IntersectsWith test against the same
 * segment widened to HitLineWidth. A dragged key point must stay within the draw rectangle, and
 * moving the whole line needs CanMove to accept both new X values; both paths call RefreshDrawing.
 * UpdatePoints and UpdatePointsValue copy the two points from and to the Points array in start,
 * end order.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using LANBENOR.Model;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 直线类
    /// </summary>
    public class DrawLine : CustomBaseDraw
    {

        #region 绘图相关

        #region 构造
        /// <summary>
        /// 创建直线工具
        /// </summary>
        /// <param name="start">直线起点</param>
        /// <param name="end">直线终点</param>
        /// <param name="id">唯一标识</param>
        public DrawLine(Point start, Point end, string id) : base(id)
        {
            this.ToolType = ToolLineTypeEnum.Line;
            this.StartPoint = start;
            this.EndPoint = end;
            RefreshDrawing();
        }

        /// <summary>
        /// Assigns no fields itself. In this class, StartPoint and EndPoint are set by the other
        /// constructor, MoveManageTo, Move and UpdatePoints.
        /// </summary>
        public DrawLine(TGraphicInfo graphicInfo, ChartControl chartControl) : base(graphicInfo, chartControl)
        {
        }
        #endregion

        /// <summary>
        /// 关键点个数
        /// </summary>
        public override int KeyPointCount => 2;

        /// <summary>
        /// 绘画直线外观
        /// </summary>
        /// <param name="drawingContext">画布</param>
        public override void Draw(DrawingContext drawingContext)
        {
            if (drawingContext == null)
            {
                throw new System.ArgumentNullException("drawingContext");
            }

            var start = this.StartPoint;
            var end = this.EndPoint;

            drawingContext.DrawLine(new Pen(new SolidColorBrush(LineColor), LineWidth), start, end);

            // Called after the line, so anything the base draws lies on top of it.
            base.Draw(drawingContext);
        }

        /// <summary>
        /// 移动管理点到指定鼠标位置
        /// </summary>
        /// <param name="point">鼠标位置</param>
        /// <param name="manageNum">点编号</param>
        public override void MoveManageTo(Point point, int manageNum)
        {
            // A key point dragged outside the draw rectangle is ignored, and the line is not
            // refreshed.
            if (!this.IsPointInDrawRect(point)) return;

            // Any number other than 1, including 0, moves the end point.
            if (manageNum == 1)
            {
                this.StartPoint = point;
            }
            else
            {
                this.EndPoint = point;
            }

            RefreshDrawing();
        }

        /// <summary>
        /// 获取管理点
        /// </summary>
        /// <param name="manageNum">点编号</param>
        /// <returns>返回管理点</returns>
        public override Point GetManagePoint(int manageNum)
        {
            // Same mapping as MoveManageTo: 1 is the start, and every other number is the end.
            if (manageNum == 1)
            {
                return this.StartPoint;
            }

            return this.EndPoint;
        }

        /// <summary>
        /// 获取鼠标位置所在点的序号
        /// </summary>
        /// <param name="point">鼠标位置</param>
        /// <returns>鼠标位置位于点上返回相应点的序号</returns>
        public override int GetHitKeyPoint(Point point)
        {
            // Returns 1 or 2 for a hit key point box while the line is selected, 0 for a hit on
            // the line itself, and -1 otherwise. Key points win over the line when both match.
            if (this.IsSelected)
            {
                for (var index = 1; index <= KeyPointCount; index++)
                {
                    var rect = GetManageRect(index);
                    if (rect.Contains(point))
                    {
                        return index;
                    }
                }
            }
            if (this.Contains(point, false))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// 直线是否包含point点
        /// </summary>
        /// <param name="point">位置</param>
        /// <param name="show_tip">是否显示提示框</param>
        /// <returns>不包含时返回false</returns>
        public override bool Contains(Point point, bool show_tip = false)
        {
            if (!this.IsPointInDrawRect(point)) return false;

            var geo = new LineGeometry(this.StartPoint, this.EndPoint);
            // The test pen is centered on the segment, so points within half of HitLineWidth of it
            // count as hits. The segment ends at the two points and is not extended.
            return geo.StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point);
        }

        /// <summary>
        /// 移动直线外观
        /// </summary>
        /// <param name="deltaX">x偏移量</param>
        /// <param name="deltaY">y偏移量</param>
        public override void Move(double deltaX, double deltaY)
        {
            // Both ends are checked first, so the line moves as a whole or not at all, keeping its
            // length and slope.
            if (CanMove(StartPoint.X + deltaX) && CanMove(EndPoint.X + deltaX))
            {
                this.StartPoint.X = this.StartPoint.X + deltaX;
                this.StartPoint.Y = this.StartPoint.Y + deltaY;
                this.EndPoint.X = this.EndPoint.X + deltaX;
                this.EndPoint.Y = this.EndPoint.Y + deltaY;
                RefreshDrawing();
            }
        }

        /// <summary>
        /// 获取点对应的鼠标样式
        /// </summary>
        /// <param name="manageNum">点编号</param>
        /// <returns>点对应的鼠标样式</returns>
        public override Cursor GetManageCursor(int manageNum)
        {
            // manageNum - 1 > 1 means manageNum above 2. For example, 3 gives Arrow, while 1 and 2
            // (and 0 or less) give SizeNWSE.
            if (manageNum - 1 > 1)
            {
                return Cursors.Arrow;
            }

            return Cursors.SizeNWSE;
        }

        /// <summary>
        /// 更新绝对价格坐标,用来记录图形日k线中的起始位置
        /// </summary>
        public override void UpdatePointsValue()
        {
            this.Points = new Point[] { this.StartPoint, this.EndPoint };
            // ValuePoints gets two default entries; no values are computed here.
            this.ValuePoints = new ValuePoint[2];
        }

        /// <summary>
        /// 更新点坐标,用在记事本修改参数后更新
        /// </summary>
        public override void UpdatePoints()
        {
            // Only an array of exactly two points is taken, index 0 as start and 1 as end,
            // matching the order UpdatePointsValue writes.
            if (this.Points != null && this.Points.Length == 2)
            {
                this.StartPoint = this.Points[0];
                this.EndPoint = this.Points[1];
            }
        }

        /// <summary>
        /// 矩形是否和直线相交
        /// </summary>
        /// <param name="rectangle">矩形</param>
        /// <returns>相交时返回true</returns>
        public override bool IntersectsWith(Rect rectangle)
        {
            var rectGeo = new RectangleGeometry(rectangle);
            var lineGeo = new LineGeometry(this.StartPoint, this.EndPoint);
            // The line is widened by HitLineWidth into an area and intersected with the rectangle;
            // a non-empty result means they overlap.
            var geo = lineGeo.GetWidenedPathGeometry(new Pen(Brushes.Black, HitLineWidth));
            var nullGeo = CombinedGeometry.Combine(rectGeo, geo, GeometryCombineMode.Intersect, null);
            return !nullGeo.IsEmpty();
        }

        #endregion
    }
}
