/*
 * Draws a chart tool made of eight connected segments through nine points, point1 to point9, and
 * lets the user hit-test, move and reshape it. The two-point constructor derives the other seven
 * points. Each one sits one step further right, where the step is the horizontal width of the
 * first leg, and its Y comes from fixed ratios (0.618, 1.618, 0.236, 0.382) of earlier legs.
 * Dragging point2 reruns the same derivation. Drawing, hit testing and rectangle intersection all
 * walk the chain point1→point9, and UpdatePointsValue and UpdatePoints copy the nine fields to and
 * from the base Points array in that order.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 8浪（119线）
    /// </summary>
    public class Draw8LangLine : CustomBaseDraw

    {
        #region Variables

        /// <summary>
        /// Vertices of the polyline in drawing order; manage point numbers 1 to 9 map to point1 to
        /// point9, and Move and MoveManageTo change these fields in place.
        /// </summary>
        public Point point1;
        public Point point2;
        public Point point3;
        public Point point4;
        public Point point5;
        public Point point6;
        public Point point7;
        public Point point8;
        public Point point9;
        #endregion


        #region Constructors

        /// <summary>
        /// Builds the tool from stored graphic info through the base constructor; this constructor
        /// itself sets none of the nine point fields.
        /// </summary>
        public Draw8LangLine(Model.TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
        {
        }

        /// <summary>
        /// Builds the tool from the first two points and derives the remaining seven, so one leg
        /// lays out the whole pattern.
        /// </summary>
        public Draw8LangLine(Point pt1, Point pt2, string id)

            : base(id)
        {
            // StartPoint and EndPoint are set here from the first leg; the nine-point constructor
            // leaves them alone.
            StartPoint = pt1;
            EndPoint = pt2;
            ToolType = ToolsBar.ToolLineTypeEnum.Lang8Line;

            #region 初始化
            pt1.X = pt1.X;
            this.point1 = pt1;
            pt2.X = pt2.X;
            this.point2 = pt2;
            // x is the horizontal step reused for every later point. Example: pt1 = (100, 200) and
            // pt2 = (120, 150) give x = 20, so point3 to point9 land at X = 140, 160, 180, 200,
            // 220, 240, 260; a leftward first leg (negative x) lays the pattern out to the left.
            var x = pt2.X - pt1.X;
            double j, a, h;
            //斐波那契测量线
            var p3x = pt2.X + x;
            // With the same example the first leg is -50, so h = 150 + 30.9 = 180.9.
            h = (pt2.Y - (pt2.Y - pt1.Y) * 0.618);
            // point3 retraces 61.8% of the first leg's vertical move, from pt2 back toward pt1.
            this.point3 = new Point(p3x, h);
            var p4x = p3x + x;
            // j = -50 * 1.618 + 180.9 = 100.
            j = (pt2.Y - pt1.Y) * 1.618 + h;
            // point4 moves 1.618 times the first leg's vertical move away from point3, in the same
            // direction as the first leg.
            this.point4 = new Point(p4x, j);
            var p5x = p4x + x;
            // p5y = 100 - (100 - 180.9) * 0.236 = 119.09.
            var p5y = j - (j - h) * 0.236;
            // point5 retraces 23.6% of the point3→point4 leg, measured back from point4.
            this.point5 = new Point(p5x, p5y);
            var p6x = p5x + x;
            // p6y = -80.9 * 0.618 + 119.09 = 69.09.
            var p6y = (j - h) * 0.618 + p5y;
            // point6 moves a further 61.8% of the point3→point4 leg from point5, in that leg's
            // direction.
            this.point6 = new Point(p6x, p6y);

            var p7x = p6x + x;
            // point7 returns exactly to point4's level; in the example both are at 100.
            a = j;
            this.point7 = new Point(p7x, a);

            var p8x = p7x + x;
            // p8y = (69.09 - 100) * 0.618 + 100 = 80.90.
            var p8y = (p6y - a) * 0.618 + a;
            // point8 sits 61.8% of the way from point7 back toward point6.
            this.point8 = new Point(p8x, p8y);

            var p9x = p8x + x;
            // p9y = 100 - (80.90 - 100) * 0.382 = 107.30.
            var p9y = a - (p8y - a) * 0.382;
            // point9 lies beyond point7 on the side opposite point8, by 38.2% of the point7→point8
            // difference.
            this.point9 = new Point(p9x, p9y);
            #endregion

            // Called once all nine points are in place, so the refresh sees the complete shape.
            RefreshDrawing(); //刷新图形属性
        }

        /// <summary>
        /// Restores a saved tool with all nine points as given; nothing is recomputed, so the
        /// ratios hold only if the given points already follow them.
        /// </summary>
        public Draw8LangLine(Point pt1, Point pt2, Point pt3, Point pt4, Point pt5, Point pt6, Point pt7, Point pt8, Point pt9, string id)
            : base(id)
        {

            ToolType = ToolsBar.ToolLineTypeEnum.Lang8Line;
            this.point1 = pt1;
            this.point2 = pt2;
            this.point3 = pt3;
            this.point4 = pt4;
            this.point5 = pt5;
            this.point6 = pt6;
            this.point7 = pt7;
            this.point8 = pt8;
            this.point9 = pt9;

            RefreshDrawing(); //刷新图形属性
        }
        #endregion
        #region Properties
        #endregion
        #region Public Methods
        #endregion
        #region Base Class Methods
        /// <summary>
        /// 判断点是否包含在线上
        /// </summary>
        public override bool Contains(Point point, bool showTip = false)
        {
            // Points outside the drawing area are rejected before any geometry is built.
            if (this.IsPointInDrawRect(point) == false)
            {
                return false;
            }
            // Tests the eight segments in order with a pen HitLineWidth wide and stops at the
            // first hit, so a point within half that width of any segment counts as on the line.
            return new LineGeometry(this.point1, this.point2).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point) || new LineGeometry(this.point2, this.point3).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point) ||
                   new LineGeometry(this.point3, this.point4).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point) || new LineGeometry(this.point4, this.point5).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point) ||
                   new LineGeometry(this.point5, this.point6).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point) || new LineGeometry(this.point6, this.point7).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point) ||
                   new LineGeometry(this.point7, this.point8).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point) || new LineGeometry(this.point8, this.point9).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point);
        }

        //刷新坐标点的值
        public override void UpdatePointsValue()
        {
            // Index i of Points holds point(i+1), the same mapping UpdatePoints reads back;
            // ValuePoints is replaced by a fresh nine-entry array on each call.
            Points = new Point[] { point1, point2, point3, point4, point5, point6, point7, point8, point9 };
            ValuePoints = new Model.ValuePoint[9];
        }

        public override void UpdatePoints()
        {
            // Copies back only when Points has exactly nine entries; when it is null or another
            // length, the current fields stay unchanged.
            if (Points != null && Points.Length == 9)
            {
                this.point1 = Points[0];
                this.point2 = Points[1];
                this.point3 = Points[2];
                this.point4 = Points[3];
                this.point5 = Points[4];
                this.point6 = Points[5];
                this.point7 = Points[6];
                this.point8 = Points[7];
                this.point9 = Points[8];
            }
        }

        /// <summary>
        /// 绘制图形
        /// </summary>
        public override void Draw(DrawingContext drawingContext)
        {
            //图形
            if (drawingContext == null)
            {
                // A null context is reported as an argument error before anything is drawn.
                throw new System.ArgumentNullException("drawingContext");
            }
            // Each segment joins consecutive points with its own pen of LineColor and LineWidth;
            // the segments are drawn before the base call, so the management points end up on top.
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), (double)this.LineWidth), this.point1, this.point2);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), (double)this.LineWidth), this.point2, this.point3);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), (double)this.LineWidth), this.point3, this.point4);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), (double)this.LineWidth), this.point4, this.point5);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), (double)this.LineWidth), this.point5, this.point6);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), (double)this.LineWidth), this.point6, this.point7);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), (double)this.LineWidth), this.point7, this.point8);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), (double)this.LineWidth), this.point8, this.point9);


            //调用父类中的方法，绘制管理点
            base.Draw(drawingContext);



        }



        /// <summary>
        /// 取某管理点图形,从1开始
        /// </summary>
        public override Point GetManagePoint(int manageNum)
        {
            // Numbers 1 to 8 pick the matching point; every other number, including 0, 9 or
            // anything out of range, returns point9.
            if (manageNum == 1)
            {
                return point1;
            }
            else if (manageNum == 2)
            {
                return point2;
            }
            else if (manageNum == 3)
            {
                return point3;

            }
            else if (manageNum == 4)
            {
                return point4;

            }
            else if (manageNum == 5)
            {
                return point5;

            }
            else if (manageNum == 6)
            {
                return point6;

            }
            else if (manageNum == 7)
            {
                return point7;

            }
            else if (manageNum == 8)
            {
                return point8;

            }
            else
            {
                return point9;

            }

        }

        /// <summary>
        /// 管理点光标，若此点不可拖动，则返回Cursors.Arrow
        /// </summary>
        public override Cursor GetManageCursor(int manageNum)
        {
            // All nine manage points use the diagonal resize cursor; any other number gets the
            // arrow.
            switch (manageNum)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    return Cursors.SizeNWSE;

                default:
                    return Cursors.Arrow;
            }
        }

        /// <summary>
        /// 判断图形是否和区域相交
        /// </summary>
        /// <param name="rectangle">区域</param>
        public override bool IntersectsWith(Rect rectangle)
        {
            // Widens the polyline point1–point9 by HitLineWidth and intersects it with the rectangle.
            // Any overlap counts as intersecting.
            var b = new PathGeometry(new[] { new PathFigure(this.point1, new PathSegment[] { new PolyLineSegment(new[] { this.point2, this.point3, this.point4, this.point5, this.point6, this.point7, this.point8, this.point9 }, true) }, false) }).GetWidenedPathGeometry(new Pen(Brushes.Black, this.HitLineWidth));
            var c = new RectangleGeometry(rectangle);
            var result = Geometry.Combine(c, b, GeometryCombineMode.Intersect, null);

            // The intersection is non-empty exactly when some part of the rectangle overlaps the
            // widened line.
            return !result.IsEmpty();
        }

      

        /// <summary>
        /// Returns the 1-based manage point under the cursor, 0 when the point lies on a segment,
        /// or -1 for a miss.
        /// </summary>
        public override int GetHitKeyPoint(Point point)
        {
            // Handles are checked only while the tool is selected, so an unselected tool reports 0
            // or -1 but never a handle number.
            if (IsSelected)
            {
                // Lower numbers are checked first, so where manage rectangles overlap the lowest
                // number wins.
                for (int drawLine = 1; drawLine <= this.KeyPointCount; drawLine++)
                {
                    if (this.GetManageRect(drawLine).Contains(point))
                    {
                        return drawLine;
                    }
                }
            }

            if (this.Contains(point, false))
            {
                return 0;
            }
            else
                return -1;
        }

        /// <summary>
        /// 拖动图形，指图形的起始点(鼠标位置-鼠标初始位置)=横向拖动距离
        /// </summary>
        /// <param name="deltaX">横向拖动距离</param>
        /// <param name="deltaY">纵向拖动距离</param>
        public override void Move(double deltaX, double deltaY)
        {
            // Only point1's new X is checked. When CanMove allows it, all nine points shift by the
            // same delta, which keeps the shape; otherwise nothing moves and no refresh happens.
            if (CanMove(point1.X + deltaX))
            {
                point1.X += deltaX;
                point1.Y += deltaY;
                point2.X += deltaX;
                point2.Y += deltaY;
                point3.X += deltaX;
                point3.Y += deltaY;
                point4.X += deltaX;
                point4.Y += deltaY;
                point5.X += deltaX;
                point5.Y += deltaY;
                point6.X += deltaX;
                point6.Y += deltaY;
                point7.X += deltaX;
                point7.Y += deltaY;
                point8.X += deltaX;
                point8.Y += deltaY;
                point9.X += deltaX;
                point9.Y += deltaY;
                RefreshDrawing();
            }
        }

        /// <summary>
        ///  移动管理点,若此点不可移动，则此方法什么也不做
        /// </summary>
        public override void MoveManageTo(Point point, int manageNum)
        {
            // A target outside the drawing area is ignored, and every point and the drawing stay
            // unchanged.
            if (this.IsPointInDrawRect(point) == false)
            {
                return;
            }
            switch (manageNum)
            {
                case 1:
                    point1 = point;
                    break;
                case 2:
                    point2 = point;
                    break;
                case 3:
                    point3 = point;
                    break;
                case 4:
                    point4 = point;
                    break;
                case 5:
                    point5 = point;
                    break;
                case 6:
                    point6 = point;
                    break;
                case 7:
                    point7 = point;
                    break;
                case 8:
                    point8 = point;
                    break;
                // Any number outside 1 to 8 moves point9, matching GetManagePoint.
                default:
                    point9 = point;
                    break;
            }
            // Dragging point2 rebuilds points 3 to 9 from point1 and the new point2 with the
            // constructor's ratios, so the whole pattern follows the first leg. Dragging any other
            // point, point1 included, moves only that point.
            if(manageNum == 2 && this.ToolType == ToolsBar.ToolLineTypeEnum.Lang8Line)
            {
                //画8浪
                var x = point2.X - point1.X;
                double j, a, h;
                //斐波那契测量线
                var p3x = point2.X + x;
                h = (point2.Y - (point2.Y - point1.Y) * 0.618);
                point3 = new Point(p3x, h);
                var p4x = p3x + x;
                // point3.Y equals h here, so this is the constructor's formula.
                j = (point2.Y - point1.Y) * 1.618 + point3.Y;
                point4 = new Point(p4x, j);
                var p5x = p4x + x;
                var p5y = j - (j - h) * 0.236;
                point5 = new Point(p5x, p5y);
                var p6x = p5x + x;
                var p6y = (j - h) * 0.618 + p5y;
                point6 = new Point(p6x, p6y);

                var p7x = p6x + x;
                a = j;
                point7 = new Point(p7x, a);

                var p8x = p7x + x;
                var p8y = (p6y - a) * 0.618 + a;
                point8 = new Point(p8x, p8y);

                var p9x = p8x + x;
                var p9y = a - (p8y - a) * 0.382;
                point9 = new Point(p9x, p9y);
            }

            // Refreshes whenever the target was inside the drawing area, whether one point or
            // seven changed.
            RefreshDrawing();
        }


    

        #endregion


        /// <summary>
        /// Nine manage points; this count also bounds the handle search in GetHitKeyPoint.
        /// </summary>
        public override int KeyPointCount
        {
            get
            {
                return 9;
            }
        }
    }
}
