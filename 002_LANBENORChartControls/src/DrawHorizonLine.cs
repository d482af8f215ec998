/*
 * A user-drawn horizontal line tool with a single key point, lineStart. Only lineStart.Y fixes
 * where the line is. Draw, Contains and IntersectsWith all build the same segment across WorkZone
 * from left to right at that height, and Draw adds the chart's Y-value text just above the left
 * end. Dragging the key point or moving the whole line changes lineStart and calls RefreshDrawing.
 * UpdatePoints and UpdatePointsValue copy lineStart from and to the Points array.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using LANBENOR.Utility;
using LANBENOR.Model;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 水平直线类
    /// </summary>
    public class DrawHorizonLine : CustomBaseDraw
    {
        #region 变量

        // 直线起点
        protected Point lineStart;
        #endregion

        #region 绘图相关

        #region 构造
        /// <summary>
        /// 创建直线工具
        /// </summary>
        /// <param name="point">直线起点</param>
        /// <param name="id">唯一标识</param>
        public DrawHorizonLine(Point point, string id) : base(id)
        {
            this.ToolType = ToolLineTypeEnum.HorizonLine;
            this.lineStart = point;
            RefreshDrawing();
        }

        /// <summary>
        /// Assigns no fields itself. In this class, lineStart is set only by the other constructor,
        /// Move, MoveManageTo and UpdatePoints.
        /// </summary>
        public DrawHorizonLine(TGraphicInfo graphicInfo, ChartControl chartControl) : base(graphicInfo, chartControl)
        {
        }
        #endregion


        /// <summary>
        /// 关键点个数
        /// </summary>
        public override int KeyPointCount => 1;

        /// <summary>
        /// 直线是否包含point点
        /// </summary>
        /// <param name="point">位置</param>
        /// <param name="showTip">是否显示提示框</param>
        /// <returns>不包含时返回false</returns>
        public override bool Contains(Point point, bool showTip = false)
        {
            if (!this.IsPointInDrawRect(point)) return false;
            var rect = this.WorkZone;
            // The X of lineStart is ignored here; the line always spans the full width of
            // WorkZone.
            var tempStart = new Point(rect.Left, lineStart.Y);
            var tempEnd = new Point(rect.Right, lineStart.Y);
            var geo = new LineGeometry(tempStart, tempEnd);
            // The test pen is HitLineWidth wide and centered on the line, so points within half
            // that width above or below count as hits.
            return geo.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
        }

        /// <summary>
        /// 绘画直线外观
        /// </summary>
        /// <param name="drawingContext">画布</param>
        public override void Draw(DrawingContext drawingContext)
        {
            if (drawingContext == null)
            {
                throw new ArgumentNullException("drawingContext");
            }
            var rect = this.WorkZone;
            var tempStart = new Point(rect.Left, lineStart.Y);
            var tempEnd = new Point(rect.Right, lineStart.Y);
            // With no target chart, the call yields null and only the line is drawn. Otherwise the
            // text sits 2 pixels right of the left edge and 17 pixels above the line.
            FormattedText formattedText = Singleton<DrawLineManager>.Instance.TargetChart?.CTGGetYValue(lineStart, new SolidColorBrush(LineColor));
            Point tempPoint = new Point(tempStart.X + 2, lineStart.Y - 17);
            if (formattedText != null)
            {
                drawingContext.DrawText(formattedText, tempPoint);
            }
            drawingContext.DrawLine(new Pen(new SolidColorBrush(LineColor), LineWidth), tempStart, tempEnd);
            // Called last, so anything the base draws lies on top of the line and its text.
            base.Draw(drawingContext);
        }

        /// <summary>
        /// 获取点对应的鼠标样式
        /// </summary>
        /// <param name="manageNum">点编号</param>
        /// <returns>点对应的鼠标样式</returns>
        public override Cursor GetManageCursor(int manageNum)
        {
            // Only key point 1 gets the resize cursor; every other number, including 0 for the
            // line body, gets the arrow.
            if (manageNum == 1)
            {
                return Cursors.SizeNWSE;
            }

            return Cursors.Arrow;
        }

        /// <summary>
        /// 获取管理点
        /// </summary>
        /// <param name="manageNum">点编号</param>
        /// <returns>返回管理点</returns>
        public override Point GetManagePoint(int manageNum)
        {
            // There is one key point, so lineStart is returned for any number.
            return this.lineStart;
        }

        /// <summary>
        /// 矩形是否和直线相交
        /// </summary>
        /// <param name="rectangle">矩形</param>
        /// <returns>相交时返回true</returns>
        public override bool IntersectsWith(Rect rectangle)
        {
            var rect = WorkZone;
            var tempStart = new Point(rect.Left, lineStart.Y);
            var tempEnd = new Point(rect.Right, lineStart.Y);
            var rectGeo = new RectangleGeometry(rectangle);
            var lineGeo = new LineGeometry(tempStart, tempEnd);
            // Widening by HitLineWidth turns the thin line into an area, so a rectangle that only
            // comes within the hit band still counts as intersecting.
            var geo = lineGeo.GetWidenedPathGeometry(new Pen(Brushes.Black, HitLineWidth));
            var nullGeo = CombinedGeometry.Combine(rectGeo, geo, GeometryCombineMode.Intersect, null);
            return !nullGeo.IsEmpty();
        }

        /// <summary>
        /// 获取鼠标位置所在点的序号
        /// </summary>
        /// <param name="point">鼠标位置</param>
        /// <returns>鼠标位置位于点上返回相应点的序号</returns>
        public override int GetHitKeyPoint(Point point)
        {
            // Returns 1 when the selected line's key point box is hit, 0 when the line itself is
            // hit, and -1 otherwise. The key point is only checked while the line is selected.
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
        /// 移动直线外观
        /// </summary>
        /// <param name="deltaX">x偏移量</param>
        /// <param name="deltaY">y偏移量</param>
        public override void Move(double deltaX, double deltaY)
        {
            // Only the new X is checked by CanMove. If it is refused, neither coordinate changes
            // and nothing is redrawn.
            if (CanMove(lineStart.X + deltaX))
            {
                this.lineStart.X = this.lineStart.X + deltaX;
                this.lineStart.Y = this.lineStart.Y + deltaY;

                RefreshDrawing();
            }
        }

        /// <summary>
        /// 移动管理点到指定鼠标位置
        /// </summary>
        /// <param name="point">直管理点</param>
        /// <param name="manageNum">点编号</param>
        public override void MoveManageTo(Point point, int manageNum)
        {
            // Numbers other than 1 leave lineStart unchanged but still refresh.
            if (manageNum == 1)
            {
                this.lineStart = point;
            }

            RefreshDrawing();
        }

        /// <summary>
        /// 更新点坐标,用在记事本修改参数后更新
        /// </summary>
        public override void UpdatePoints()
        {
            // Any array that is not exactly one point long is ignored.
            if (this.Points != null && this.Points.Length == 1)
            {
                this.lineStart = this.Points[0];
            }
        }

        /// <summary>
        /// 更新绝对价格坐标,用来记录图形日k线中的起始位置
        /// </summary>
        public override void UpdatePointsValue()
        {
            this.Points = new Point[] { this.lineStart };
            // ValuePoints gets a single default entry; no value is computed for it here.
            this.ValuePoints = new ValuePoint[1];
        }
        #endregion
    }
}
