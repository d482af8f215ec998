/*
 * An interactive chart tool that draws two parallel straight lines from three points: startPoint
 * and endPoint fix the first line, and the second line passes through mainPoint with the same
 * direction. Draw and Contains both extend each line to the WorkZone edges through
 * DrawSegLine.GetSegLineStartEndPoint. Handles 1 to 3 map to the three points: Move shifts all
 * three together and MoveManageTo replaces one. The Points array carries the positions in and out;
 * UpdatePointsValue writes it from the fields and UpdatePoints reads it back.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.ChartControls;
using LANBENOR.ChartControls.ToolsBar;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 平行线
    /// </summary>
    public class DrawParallelLine : CustomBaseDraw
    {
		#region 字段
		/// <summary>
		/// 第一个点
		/// </summary>
		private Point startPoint;
        /// <summary>
        /// 第2个点，两个点确定第1条直线
        /// </summary>
        private Point endPoint;
        /// <summary>
        /// 第3个点，与前两个点构成第2条直线，且平行于第一条直线
        /// </summary>
        private Point mainPoint;
		#endregion

		/// <summary>
		/// 平行线
		/// </summary>
		public DrawParallelLine(Point point1, Point point2, Point point3, string id)
			: base(id)
        {
            // All three points are stored before RefreshDrawing is called.
            ToolType = ToolLineTypeEnum.ParallelLine;

            startPoint = point1;
            endPoint = point2;
            mainPoint = point3;
            RefreshDrawing(false);
        }

        /// <summary>
        /// Sets no points here; their values come from whatever the base constructor does with
        /// graphicInfo, or from a later UpdatePoints.
        /// </summary>
        public DrawParallelLine(TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
        {
        }

		#region 属性
		/// <summary>
		/// 定义点的数量
		/// </summary>
		public override int KeyPointCount => 3;
		#endregion

		#region 方法

		public override void Draw(DrawingContext drawingContext)
        {
            if (drawingContext is null)
            {
                throw new ArgumentNullException("绘线对象不能为null");
            }

            var startPoint = default(Point);
            var endPoint = default(Point);
            // Stretches the first line from its two defining points out to the WorkZone edges.
            DrawSegLine.GetSegLineStartEndPoint(WorkZone, this.startPoint, this.endPoint, ref startPoint, ref endPoint);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(LineColor), LineWidth), startPoint, endPoint);

            var startPoint2 = default(Point);
            var endPoint2 = default(Point);
            // Shifts endPoint by the offset from startPoint to mainPoint. Example: start (0, 0),
            // end (10, 5) and main (0, 20) give (10, 25).
            var point4 = new Point(this.endPoint.X + mainPoint.X - this.startPoint.X, this.endPoint.Y + mainPoint.Y - this.startPoint.Y);
            DrawSegLine.GetSegLineStartEndPoint(WorkZone, mainPoint, point4, ref startPoint2, ref endPoint2);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(LineColor), LineWidth), startPoint2, endPoint2);

            // Called after both lines, so anything the base draws lands on top of them.
            base.Draw(drawingContext);
        }

        public override bool Contains(Point point, bool show_tip = false)
        {
            // A cheap rejection before any geometry is built.
            if (!IsPointInDrawRect(point))
            {
                return false;
            }

            var endPoint = default(Point);
            var endPoint2 = default(Point);
            var startPoint = default(Point);
            var startPoint2 = default(Point);
            DrawSegLine.GetSegLineStartEndPoint(WorkZone, this.startPoint, this.endPoint, ref startPoint, ref endPoint);
            var point4 = new Point(this.endPoint.X + mainPoint.X - this.startPoint.X, this.endPoint.Y + mainPoint.Y - this.startPoint.Y);
            DrawSegLine.GetSegLineStartEndPoint(WorkZone, mainPoint, point4, ref startPoint2, ref endPoint2);
            var lineGeometry = new LineGeometry(startPoint2, endPoint2);

            // A hit on either extended line counts. Each line is tested as a stroke HitLineWidth
            // wide.
            return new LineGeometry(startPoint, endPoint).StrokeContains(new Pen(Brushes.Black, HitLineWidth), point) ||
                   lineGeometry.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
        }

        /// <summary>
        /// 仅用于覆盖父类
        /// </summary>
        public override Cursor GetManageCursor(int manageNum)
        {
            // All three handles show the same resize cursor.
            return manageNum switch
            {
                1 => Cursors.SizeNWSE,
                2 => Cursors.SizeNWSE,
                3 => Cursors.SizeNWSE,
                _ => Cursors.Arrow,
            };
        }

        /// <summary>
        /// 仅用于覆盖父类
        /// </summary>
        public override Point GetManagePoint(int manageNum)
        {
            if (manageNum == 1)
            {
                return startPoint;
            }

            if (manageNum == 2)
            {
                return endPoint;
            }

            // Any number other than 1 or 2, including 0, returns mainPoint.
            return mainPoint;
        }

        public override bool IntersectsWith(Rect rectangle)
        {
            // Only the first line's segment between startPoint and endPoint is used here, without
            // extension to the WorkZone and without the second line.
            var geometry1 = new LineGeometry(startPoint, endPoint).GetWidenedPathGeometry(new Pen(Brushes.Black, HitLineWidth));
            var combine = Geometry.Combine(new RectangleGeometry(rectangle), geometry1, GeometryCombineMode.Intersect, null);
            return !combine.IsEmpty();
        }

        public override int GetHitKeyPoint(Point point)
        {
            if (IsSelected)
            {
                // Handles are tried only while selected. A handle hit, numbered from 1, wins over
                // a body hit (0), and -1 means a miss.
                for (var i = 1; i <= KeyPointCount; i++)
                {
                    var manageRect = GetManageRect(i);
                    if (manageRect.Contains(point))
                    {
                        return i;
                    }
                }
            }

            if (Contains(point))
            {
                return 0;
            }

            return -1;
        }

        public override void Move(double deltaX, double deltaY)
        {
            // Only the new X of startPoint and endPoint is checked; when both pass, mainPoint
            // moves with them so the lines stay parallel.
            if (CanMove(startPoint.X + deltaX) && CanMove(endPoint.X + deltaX))
            {
                startPoint.X += deltaX;
                startPoint.Y += deltaY;
                endPoint.X += deltaX;
                endPoint.Y += deltaY;
                mainPoint.X += deltaX;
                mainPoint.Y += deltaY;
                RefreshDrawing(false);
            }
        }

        public override void MoveManageTo(Point point, int manageNum)
        {
            // Drags that end outside the draw area are ignored.
            if (!IsPointInDrawRect(point))
            {
                return;
            }
            if (manageNum == 1)
            {
                startPoint = point;
            }
            else if (manageNum == 2)
            {
                endPoint = point;
            }
            else
            {
                mainPoint = point;
            }
            RefreshDrawing(false);
        }

        public override void UpdatePoints()
        {
            if (Points != null)
            {
                // A null array or one whose length is not 3 leaves the current points unchanged.
                if (Points.Length != 3)
                {
                    return;
                }
                startPoint = Points[0];
                endPoint = Points[1];
                mainPoint = Points[2];
            }
        }
        public override void UpdatePointsValue()
        {
            Points = new[] { startPoint, endPoint, mainPoint };
            // ValuePoints is replaced by three default entries, not filled from the points.
            ValuePoints = new ValuePoint[3];
        }
		#endregion
	}
}
