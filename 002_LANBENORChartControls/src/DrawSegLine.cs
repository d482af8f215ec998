/*
 * Line tool defined by two key points. It is drawn as the straight line through them, clipped to
 * the work zone's edges, rather than only the span between the points. GetSegLineStartEndPoint
 * finds where that line meets the four zone borders using GetCrossPoint. Draw and Contains both
 * use that result, so what is painted is what can be clicked. Handles 1 and 2 move StartPoint and
 * EndPoint, Move shifts both, and UpdatePointsValue and UpdatePoints convert them to and from the
 * base Points array.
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
    /// 线段
    /// </summary>
    public class DrawSegLine : CustomBaseDraw
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DrawSegLine" /> class.
        /// </summary>
        /// <param name="start">起始点.</param>
        /// <param name="end">The end.</param>
        /// <param name="id">The identifier.</param>
        public DrawSegLine(Point start, Point end, string id)
            : base(id)
        {
            this.ToolType = ToolLineTypeEnum.SegLine;

            this.StartPoint = start;
            this.EndPoint = end;
            this.RefreshDrawing(false);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DrawSegLine" /> class.
        /// </summary>
        /// <param name="graphicInfo"></param>
        /// <param name="chartControl"></param>
        public DrawSegLine(TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
        {
        }

        /// <summary>
        /// Gets the key point count
        /// </summary>
        public override int KeyPointCount
        {
            // Handle 1 is StartPoint and handle 2 is EndPoint.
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
            if (drawingContext == null)
            {
                throw new ArgumentNullException("drawingContext");
            }

            // An empty work zone leaves nothing to clip against.
            if (this.WorkZone == Rect.Empty)
            {
                return;
            }

            var start = this.StartPoint;
            var end = this.EndPoint;

            // Both start at (0,0), which GetSegLineStartEndPoint treats as not yet found. If the
            // line meets no border they stay (0,0), and a zero-length line at the origin is drawn.
            var printStart = new Point();
            var printEnd = new Point();
            GetSegLineStartEndPoint(WorkZone, start, end, ref printStart, ref printEnd);

            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), LineWidth), printStart, printEnd);
            base.Draw(drawingContext);
        }

        #endregion 绘图

        #region 管理

        /// <summary>
        /// 移动管理点到point
        /// </summary>
        /// <param name="point">管理点要移动的位置</param>
        /// <param name="manageNum">管理点的序号.</param>
        public override void MoveManageTo(Point point, int manageNum)
        {
            // A handle dropped outside the drawing rectangle is ignored.
            if (!IsPointInDrawRect(point))
            {
                return;
            }

            if (manageNum == 1)
            {
                this.StartPoint = point;
            }
            else
            {
                this.EndPoint = point;
            }

            this.RefreshDrawing(false);
        }

        public override Point GetManagePoint(int manageNum)
        {
            // Any number other than 1 maps to EndPoint.
            return manageNum == 1 ? this.StartPoint : this.EndPoint;
        }

        #endregion 管理

        #region 点击

        /// <summary>
        /// Handles are checked first and only while selected, returning 1 or 2. Otherwise the
        /// method returns 0 for a hit on the clipped line and −1 for a miss.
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
        /// 点击点测试, 线必须点击到线上才行
        /// </summary>
        /// <param name="point">检测点是否点击到图形.</param>
        /// <param name="showTip"></param>
        /// <returns></returns>
        public override bool Contains(Point point, bool showTip = false)
        {
            if (!IsPointInDrawRect(point))
            {
                return false;
            }

            var start = this.StartPoint;
            var end = this.EndPoint;

            var printStart = new Point();
            var printEnd = new Point();

            // Hit testing uses the same clipped line as Draw, widened to HitLineWidth. The whole
            // visible line is therefore clickable, even beyond the span between the key points.
            GetSegLineStartEndPoint(WorkZone, start, end, ref printStart, ref printEnd);
            return new LineGeometry(printStart, printEnd).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point);
        }

        #endregion 点击

        #region 移动

        /// <summary>
        /// 移动图形
        /// </summary>
        /// <param name="deltaX">移动的水平位移.</param>
        /// <param name="deltaY">移动的垂直位移.</param>
        public override void Move(double deltaX, double deltaY)
        {
            // Both endpoints must pass CanMove at their new X, or neither moves.
            if (this.CanMove(this.StartPoint.X + deltaX) && this.CanMove(this.EndPoint.X + deltaX))
            {
                this.StartPoint.X = this.StartPoint.X + deltaX;
                this.StartPoint.Y = this.StartPoint.Y + deltaY;
                this.EndPoint.X = this.EndPoint.X + deltaX;
                this.EndPoint.Y = this.EndPoint.Y + deltaY;
                this.RefreshDrawing(false);
            }
        }

        #endregion 移动

        #region 光标

        /// <summary>
        /// Both handles use the diagonal resize cursor; other numbers, including the body's 0, get
        /// the arrow.
        /// </summary>
        public override Cursor GetManageCursor(int manageNum)
        {
            switch (manageNum)
            {
                case 1:
                case 2:
                    return Cursors.SizeNWSE;

                default:
                    return Cursors.Arrow;
            }
        }

        #endregion 光标

        #region 公式生成

        public override void UpdatePointsValue()
        {
            this.Points = new Point[] { this.StartPoint, this.EndPoint };
            // ValuePoints is a fresh two-slot array with nothing filled in.
            this.ValuePoints = new ValuePoint[2];
        }

        public override void UpdatePoints()
        {
            // Only an array of exactly two points is taken; otherwise the key points stay
            // unchanged. No refresh is made here.
            if (this.Points != null && this.Points.Length == 2)
            {
                this.StartPoint = this.Points[0];
                this.EndPoint = this.Points[1];
            }
        }

        #endregion 公式生成

        #region 范围内

        /// <summary>
        /// 判断所绘制的图形是否在矩形范围内
        /// </summary>
        /// <param name="rectangle">矩形范围.</param>
        /// <returns>是否相交</returns>
        public override bool IntersectsWith(Rect rectangle)
        {
            // Tests the unclipped segment between the key points, widened by HitLineWidth. A
            // rectangle touching only the extended, drawn part of the line does not count.
            var geom1 = new RectangleGeometry(rectangle);
            var line = new LineGeometry(this.StartPoint, this.EndPoint);
            var geom2 = line.GetWidenedPathGeometry(new Pen(Brushes.Black, this.HitLineWidth));

            var result = System.Windows.Media.Geometry.Combine(geom1, geom2, GeometryCombineMode.Intersect, null);
            return !result.IsEmpty();
        }

        #endregion 范围内

        #region 静态辅助工具

        /// <summary>
        /// 得到线段与区域、区域边界交点，如果没有，返回空
        /// </summary>
        /// <param name="workZone">工作去，实际显示区域.</param>
        /// <param name="startKeyPoint">起始关键点.</param>
        /// <param name="endKeyPoint">终止关键点.</param>
        /// <param name="leftPoint">左点.</param>
        /// <param name="rightPoint">右点.</param>
        public static void GetSegLineStartEndPoint(Rect workZone, Point startKeyPoint, Point endKeyPoint, ref Point leftPoint, ref Point rightPoint)
        {
            // With an empty zone the ref points are left exactly as the caller passed them.
            if (workZone == Rect.Empty)
            {
                return;
            }

            // Corners and key points are snapped first, so crossings are computed on snapped
            // coordinates.
            var ptsLeftTop = PointSnapper.SnapPoint(workZone.TopLeft);//左上
            var ptsLeftBottom = PointSnapper.SnapPoint(workZone.BottomLeft);//左下
            var ptsRightTop = PointSnapper.SnapPoint(workZone.TopRight);//右上
            var ptsRightBottom = PointSnapper.SnapPoint(workZone.BottomRight);//右下

            var ptsStart = PointSnapper.SnapPoint(startKeyPoint);//线段起始
            var ptsEnd = PointSnapper.SnapPoint(endKeyPoint);//线段结束

            //线段与区域边界左侧的交点
            var pt_Left = GetCrossPoint(ptsLeftTop, ptsLeftBottom, ptsStart, ptsEnd);

            //线段与区域边界上侧的交点
            var pt_Top = GetCrossPoint(ptsLeftTop, ptsRightTop, ptsStart, ptsEnd);

            //线段与区域边界右侧的交点
            var pt_Right = GetCrossPoint(ptsRightTop, ptsRightBottom, ptsStart, ptsEnd);

            //线段与区域边界下侧的交点
            var pt_Bottom = GetCrossPoint(ptsLeftBottom, ptsRightBottom, ptsStart, ptsEnd);

            // Throughout, (0,0) means no crossing, so a crossing exactly at the origin is dropped.
            // Crossings are taken in the order left, top, right, bottom, and the first one found
            // becomes leftPoint. A later crossing with a smaller X swaps in as leftPoint and moves
            // the old one to rightPoint; otherwise it becomes rightPoint.
            if (pt_Left != new Point())
            {
                leftPoint = pt_Left;
            }

            if (pt_Top != new Point())
            {
                // A nonzero leftPoint passed in by the caller already counts as found.
                if (leftPoint == new Point())
                {
                    leftPoint = pt_Top;
                }
                else
                {
                    if (pt_Top.X < leftPoint.X)
                    {
                        rightPoint = leftPoint;
                        leftPoint = pt_Top;
                    }
                    else
                    {
                        rightPoint = pt_Top;
                    }
                }
            }

            if (pt_Right != new Point())
            {
                if (leftPoint == new Point())
                {
                    leftPoint = pt_Right;
                }
                else
                {
                    if (pt_Right.X < leftPoint.X)
                    {
                        rightPoint = leftPoint;
                        leftPoint = pt_Right;
                    }
                    else
                    {
                        rightPoint = pt_Right;
                    }
                }
            }

            // Example: zone Left 10, Top 10, Right 110, Bottom 60 with key points (20,20) and
            // (40,30). The left border gives (10,15). The top and right give none, since x 0 and y
            // 65 fall outside the zone. The bottom gives (100,60), so leftPoint is (10,15) and
            // rightPoint is (100,60).
            if (pt_Bottom != new Point())
            {
                if (leftPoint == new Point())
                {
                    leftPoint = pt_Bottom;
                }
                else
                {
                    if (pt_Bottom.X < leftPoint.X)
                    {
                        rightPoint = leftPoint;
                        leftPoint = pt_Bottom;
                    }
                    else
                    {
                        rightPoint = pt_Bottom;
                    }
                }
            }
        }

        /// <summary>
        /// 获取两条线段交点
        /// </summary>
        /// <param name="aRect">线段1.</param>
        /// <param name="bRect">线段1.</param>
        /// <param name="cLine">线段2.</param>
        /// <param name="dLine">线段2.</param>
        /// <returns></returns>
        public static Point GetCrossPoint(Point aRect, Point bRect, Point cLine, Point dLine)
        {
            // The denominator is the cross product of the two directions. Zero means the lines are
            // parallel or one segment has zero length, and (0,0) is returned.
            double denominator = (bRect.Y - aRect.Y) * (dLine.X - cLine.X) - (aRect.X - bRect.X) * (cLine.Y - dLine.Y);
            if (denominator == 0)
            {
                return new Point();
            }

            // x and y are where the infinite lines through a–b and c–d cross. Example: a (10,10),
            // b (10,60), c (20,20), d (40,30) give denominator 50·20 − 0 = 1000, x = 10000/1000 =
            // 10 and y = −(5000 − 20000)/1000 = 15.
            double x = (((bRect.X - aRect.X) * (dLine.X - cLine.X) * (cLine.Y - aRect.Y) +
                (bRect.Y - aRect.Y) * (dLine.X - cLine.X) * aRect.X - (dLine.Y - cLine.Y) * (bRect.X - aRect.X) * cLine.X) / denominator);
            double y = -(((bRect.Y - aRect.Y) * (dLine.Y - cLine.Y) * (cLine.X - aRect.X) +
                (bRect.X - aRect.X) * (dLine.Y - cLine.Y) * aRect.Y - (dLine.X - cLine.X) * (bRect.Y - aRect.Y) * cLine.Y) / denominator);

            //计算的值必须在线段范围内
            if ((x - aRect.X) * (x - bRect.X) <= 0 && (y - aRect.Y) * (y - bRect.Y) <= 0)
            {
                // Only the range of a–b is checked, so c–d acts as an unbounded line; this is what
                // lets the tool's line reach the zone edges.
                return new Point(x, y);
            }
            return new Point();
        }

        #endregion 静态辅助工具
    }
}
