/*
 * Draws a Fibonacci retracement-and-extension tool on a chart as horizontal lines that span the
 * work zone, and handles hit-testing, rubber-band selection and dragging for it. Two anchors
 * define the layout: point_base (Start) and point_1 (End). On each Draw, their Y pixels are
 * converted to chart values through the target chart. Four retracement levels are then computed
 * between the anchors and five extension levels beyond point_1, every level point is rebuilt from
 * the anchors, and DrawLine renders the lines with value labels. Move and MoveManageTo only shift
 * stored points and call RefreshDrawing, so derived points are made consistent again by the next
 * Draw.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.Model;
using SqlSugar;
using LANBENOR.Utility;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// All level points and values are public fields written by Draw, Move and UpdatePoints, so
    /// outside readers see whatever state the last of these left behind.
    /// </summary>
    public class DrawFibonacciLine : CustomBaseDraw
    {
        #region 构造函数
        /// <summary>
        /// All setup is delegated to the base constructor; nothing here sets the level points,
        /// which Draw derives from Start and End.
        /// </summary>
        public DrawFibonacciLine(TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
		{
        }

        //新建的时候
        public DrawFibonacciLine(Point point_base, Point point_1, Point point_0809, Point point_0618, Point point_0500, Point point_0382, Point point_0191, string id)
            : base(id)
        {
            // Used when a new drawing is created. The retracement points passed in are stored, but
            // the next Draw recomputes them from point_base and point_1, so only those two anchors
            // finally decide where the lines sit.
            ToolType = ToolsBar.ToolLineTypeEnum.FibonacciLine;
            this.point_base = point_base;
            this.point_1 = point_1;
            this.point_0618 = point_0618;
            this.point_0500 = point_0500;
            this.point_0382 = point_0382;
            this.point_0191 = point_0191;
            RefreshDrawing(false);//刷新Drawing
        }



        #endregion

        #region 属性
        /// <summary>
        /// Start is the base anchor; changing it moves every level on the next Draw, because all
        /// levels are measured from here.
        /// </summary>
        public Point Start
        {
            get { return point_base; }
            set { point_base = value; }
        }


        /// <summary>
        /// End is the second anchor: the 0.191–0.618 lines fall between Start and End, and the
        /// extension lines continue past End.
        /// </summary>
        public Point End
        {
            get { return point_1; }
            set { point_1 = value; }
        }

        /// <summary>
        /// Only the two anchors get handles, so GetHitKeyPoint checks manage rects 1 and 2 and no
        /// others.
        /// </summary>
        public override int KeyPointCount
        {
            get { return 2; }
        }
        #endregion


        #region 绘图

        /// <summary>
        /// Hit-tests every horizontal line except the 2.618 extension. Each line is rebuilt across
        /// the full width of WorkZone at the Y of its stored point, so the X of those points is
        /// ignored here.
        /// </summary>
        public override bool Contains(Point point, bool show_tip = false)
        {
            // Cheap rejection before building ten geometries; a point outside the drawing area can
            // never hit a line.
            if (!IsPointInDrawRect(point))
            {
                return false;
            }
            Rect rect = WorkZone;
            Point p2_y = new Point(rect.Right, point_base.Y);

            Point p1_1 = new Point(rect.Left, point_1.Y);
            Point p2_1 = new Point(rect.Right, point_1.Y);
            LineGeometry geoLine_1 = new LineGeometry(p1_1, p2_1);

            Point p1_0618 = new Point(rect.Left, point_0618.Y);
            Point p2_0618 = new Point(rect.Right, point_0618.Y);
            LineGeometry geoLine_0618 = new LineGeometry(p1_0618, p2_0618);

            Point p1_0500 = new Point(rect.Left, point_0500.Y);
            Point p2_0500 = new Point(rect.Right, point_0500.Y);
            LineGeometry geoLine_0500 = new LineGeometry(p1_0500, p2_0500);

            Point p1_0382 = new Point(rect.Left, point_0382.Y);
            Point p2_0382 = new Point(rect.Right, point_0382.Y);
            LineGeometry geoLine_0382 = new LineGeometry(p1_0382, p2_0382);

            Point p1_0191 = new Point(rect.Left, point_0191.Y);
            Point p2_0191 = new Point(rect.Right, point_0191.Y);
            LineGeometry geoLine_0191 = new LineGeometry(p1_0191, p2_0191);

            // The extension points are set only in Draw, so before the first Draw they are still
            // (0,0) and these lines are tested at Y 0.
            Point p1_1618 = new Point(rect.Left, point_1618.Y);
            Point p2_1618 = new Point(rect.Right, point_1618.Y);
            LineGeometry geoLine_1618 = new LineGeometry(p1_1618, p2_1618);

            Point p1_1500 = new Point(rect.Left, point_1500.Y);
            Point p2_1500 = new Point(rect.Right, point_1500.Y);
            LineGeometry geoLine_1500 = new LineGeometry(p1_1500, p2_1500);

            Point p1_1382 = new Point(rect.Left, point_1382.Y);
            Point p2_1382 = new Point(rect.Right, point_1382.Y);
            LineGeometry geoLine_1382 = new LineGeometry(p1_1382, p2_1382);

            Point p1_1191 = new Point(rect.Left, point_1191.Y);
            Point p2_1191 = new Point(rect.Right, point_1191.Y);
            LineGeometry geoLine_1191 = new LineGeometry(p1_1191, p2_1191);

            // The HitLineWidth pen gives the click tolerance: with a width of 6, a point up to 3
            // pixels above or below a line still counts.
            bool result = geoLine_1.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
            result |= geoLine_0618.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
            result |= geoLine_0500.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
            result |= geoLine_0382.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
            result |= geoLine_0191.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
            result |= geoLine_1618.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
            result |= geoLine_1500.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
            result |= geoLine_1382.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
            result |= geoLine_1191.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);

            // The base line is tested last, and only when no other line matched.
            LineGeometry geometry = new LineGeometry(new Point(rect.Left, point_base.Y), p2_y);

            return result || geometry.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);

        }

        /// <summary>
        /// Packs six points into the base Points array in the order 0.191, 0.382, 0.500, 0.618,
        /// End, base; UpdatePoints reads them back by the same indices, so the two orders must stay
        /// identical.
        /// </summary>
        public override void UpdatePointsValue()
        {
            base.Points = new Point[] { point_0191, point_0382, point_0500, point_0618, point_1, point_base };
            // A fresh array of six default ValuePoint entries; no values are filled in here.
            base.ValuePoints = new ValuePoint[6];
        }
        public override void UpdatePoints()
        {
            // Only an array of exactly six entries is accepted; any other length leaves every
            // field unchanged.
            if (Points != null && Points.Length == 6)//世界坐标数组
            {
                point_0191 = Points[0];
                point_0382 = Points[1];
                point_0500 = Points[2];
                point_0618 = Points[3];
                point_1 = Points[4];
                point_base = Points[5];
            }
        }


        public override void Draw(DrawingContext drawingContext)
        {
            // With no chart attached there is nothing to measure against, so the call draws
            // nothing rather than failing.
            if (_chart == null)
            {
                return;
            }

            if (drawingContext == null)
            {
                throw new ArgumentNullException("drawingContext");
            }

            // Values come from the shared DrawLineManager's TargetChart, not from _chart, so the
            // labels reflect whichever chart the manager currently targets.
            numStart = DrawLineManager.Instance.TargetChart.CTGGetYValue(point_1);

            numBase = DrawLineManager.Instance.TargetChart.CTGGetYValue(point_base);

            // m is the value distance between the anchors. Example: numBase 100 and numStart 120
            // give m 20, so num_618 = 112.36, num_500 = 110, num_382 = 107.64, num_191 = 103.82,
            // num_1618 = 132.36, num_1500 = 130, num_1382 = 127.64, num_1191 = 123.82 and num_2618
            // = 152.36.
            double m = Math.Abs(numStart - numBase);

            if (numStart > numBase)
            {
                num_618 = m * 0.618 + numBase;
                num_500 = m * 0.5 + numBase;
                num_382 = m * 0.382 + numBase;
                num_191 = m * 0.191 + numBase;
                num_2618 = m * 1.618 + numStart;
                num_1618 = m * 0.618 + numStart;
                num_1500 = m * 0.5 + numStart;
                num_1382 = m * 0.382 + numStart;
                num_1191 = m * 0.191 + numStart;
            }
            else
            {
                // When End's value is not above the base, the same ratios are subtracted, so the
                // levels mirror downward; if the values are equal, m is 0 and every level
                // collapses onto the anchors.
                num_618 = numBase - m * 0.618;
                num_500 = numBase - m * 0.5;
                num_382 = numBase - m * 0.382;
                num_191 = numBase - m * 0.191;
                num_2618 = numStart - m * 1.618;
                num_1618 = numStart - m * 0.618;
                num_1500 = numStart - m * 0.5;
                num_1382 = numStart - m * 0.382;
                num_1191 = numStart - m * 0.191;
            }
            // d2 is signed, so retracement points always lie toward End and extension points
            // continue past End in the same direction. Example: Start.Y 300 and End.Y 200 give d2
            // -100, point_0618.Y 238.2, point_1618.Y 138.2 and point_2618.Y 38.2.
            double d2 = this.End.Y - this.Start.Y;
            point_base = new Point(Start.X, Start.Y);
            point_1 = new Point(End.X, End.Y);
            point_0618 = new Point(Start.X, Start.Y + d2 * 0.618);
            point_0500 = new Point(Start.X, Start.Y + d2 * 0.5);
            point_0382 = new Point(Start.X, Start.Y + d2 * 0.382);
            point_0191 = new Point(Start.X, Start.Y + d2 * 0.191);

            // Extension levels take End's X and step d2 times their ratio beyond End, so 1.618
            // sits 0.618 of the span past End and 2.618 sits 1.618 past it.
            point_2618 = new Point(End.X, End.Y + d2 * 1.618);
            point_1618 = new Point(End.X, End.Y + d2 * 0.618);
            point_1500 = new Point(End.X, End.Y + d2 * 0.5);
            point_1382 = new Point(End.X, End.Y + d2 * 0.382);
            point_1191 = new Point(End.X, End.Y + d2 * 0.191);
            // Rendering runs only after both the values and the pixel points are recomputed, so
            // each label matches its line position.
            DrawLine(drawingContext);
        }
        /// <summary>
        /// Draws every level as a full-width horizontal line across WorkZone with a value label,
        /// using a solid pen for the two anchors and a dotted pen for the derived levels.
        /// </summary>
        public void DrawLine(DrawingContext drawingContext)
        {
            Rect rect = WorkZone;

            SolidColorBrush brush = new SolidColorBrush(LineColor);

            // Dotted level lines are drawn one unit wider than the solid anchor lines.
            Pen penDash = new Pen(brush, LineWidth + 1) { DashStyle = DashStyles.Dot };

            // A level is skipped whenever its X or Y is negative, so lines pushed above or left of
            // the origin are simply not drawn.
            if (point_base.X >= 0 && point_base.Y >= 0)
            {
                Point p1_0 = new Point(rect.Left, point_base.Y);
                Point p2_0 = new Point(rect.Right, point_base.Y);
                drawingContext.DrawLine(new Pen(brush, LineWidth), p1_0, p2_0);
                // The label shows numBase to two decimals; DrawText uses the point as the text's
                // top-left, so the label hangs just below the line, 2 pixels in from the left
                // edge.
                FormattedText labelText_0 = _chart.CTGGetFormattedText("基准点 ( " + numBase.ToString("F2") + " )", brush);
                Point p1_0_1 = new Point(p1_0.X + 2, p2_0.Y);
                drawingContext.DrawText(labelText_0, p1_0_1);
            }
            if (point_1.X >= 0 && point_1.Y >= 0)
            {
                Point p1_1 = new Point(rect.Left, point_1.Y);
                Point p2_1 = new Point(rect.Right, point_1.Y);

                Point p2 = new Point(p2_1.X - 70, p2_1.Y - 16);
                Rect rect2 = new Rect(p2, p2_1);
                if (p2_1.Y - 16 < rect.Top)
                {
                    p2 = new Point(p2_1.X - 70, p2_1.Y);
                    Point p3 = new Point(p2_1.X, p2_1.Y + 16);
                    rect2 = new Rect(p2, p3);
                }

                new Pen(brush, LineWidth);
                drawingContext.DrawLine(new Pen(brush, LineWidth), p1_1, p2_1);
                FormattedText labelText_1 = _chart.CTGGetFormattedText("交点 ( " + numStart.ToString("F2") + " )", brush);
                Point p1_1_1 = new Point(p1_1.X + 2, p2_1.Y);
                drawingContext.DrawText(labelText_1, p1_1_1);
            }
            // Retracement levels share the dotted pen and are labelled with the values computed in
            // Draw.
            if (point_0618.X >= 0 && point_0618.Y >= 0)
            {
                Point p1_0618 = new Point(rect.Left, point_0618.Y);
                Point p2_0618 = new Point(rect.Right, point_0618.Y);
                Point p_0618 = new Point(p1_0618.X + 2, p2_0618.Y);
                drawingContext.DrawLine(penDash, p1_0618, p2_0618);
                FormattedText labelText_0618 = _chart.CTGGetFormattedText("0.618( " + num_618.ToString("F2") + " )", brush);
                drawingContext.DrawText(labelText_0618, p_0618);
            }
            if (point_0500.X >= 0 && point_0500.Y >= 0)
            {
                Point p1_0500 = new Point(rect.Left, point_0500.Y);
                Point p2_0500 = new Point(rect.Right, point_0500.Y);

                Point p1_0500_1 = new Point(p1_0500.X + 2, p2_0500.Y);
                drawingContext.DrawLine(penDash, p1_0500, p2_0500);
                FormattedText labelText_0500 = _chart.CTGGetFormattedText("0.500( " + num_500.ToString("F2") + " )", brush);
                drawingContext.DrawText(labelText_0500, p1_0500_1);
            }
            if (point_0382.X >= 0 && point_0382.Y >= 0)
            {
                Point p1_0382 = new Point(rect.Left, point_0382.Y);
                Point p2_0382 = new Point(rect.Right, point_0382.Y);

                Point p1_0382_1 = new Point(p1_0382.X + 2, p2_0382.Y);
                drawingContext.DrawLine(penDash, p1_0382, p2_0382);
                FormattedText labelText_0382 = _chart.CTGGetFormattedText("0.382( " + num_382.ToString("F2") + " )", brush);
                drawingContext.DrawText(labelText_0382, p1_0382_1);
            }
            if (point_0191.X >= 0 && point_0191.Y >= 0)
            {
                Point p1_0191 = new Point(rect.Left, point_0191.Y);
                Point p2_0191 = new Point(rect.Right, point_0191.Y);
                Point p1_0191_1 = new Point(p1_0191.X + 2, p2_0191.Y);
                drawingContext.DrawLine(penDash, p1_0191, p2_0191);
                FormattedText labelText_0191 = _chart.CTGGetFormattedText("0.191( " + num_191.ToString("F2") + " )", brush);
                drawingContext.DrawText(labelText_0191, p1_0191_1);
            }
            // Extension levels follow the same pattern, labelled with num_2618 through num_1191.
            if (point_2618.X >= 0 && point_2618.Y >= 0)
            {
                Point p1_2618 = new Point(rect.Left, point_2618.Y);
                Point p2_2618 = new Point(rect.Right, point_2618.Y);

                Point p1_2618_1 = new Point(p1_2618.X + 2, p2_2618.Y);
                drawingContext.DrawLine(penDash, p1_2618, p2_2618);
                FormattedText labelText_2618 = _chart.CTGGetFormattedText("2.618( " + num_2618.ToString("F2") + " )", brush);
                drawingContext.DrawText(labelText_2618, p1_2618_1);
            }

            if (point_1618.X >= 0 && point_1618.Y >= 0)
            {
                Point p1_1618 = new Point(rect.Left, point_1618.Y);
                Point p2_1618 = new Point(rect.Right, point_1618.Y);

                Point p1_1618_1 = new Point(p1_1618.X + 2, p2_1618.Y);
                drawingContext.DrawLine(penDash, p1_1618, p2_1618);
                FormattedText labelText_1618 = _chart.CTGGetFormattedText("1.618( " + num_1618.ToString("F2") + " )", brush);
                drawingContext.DrawText(labelText_1618, p1_1618_1);
            }

            if (point_1500.X >= 0 && point_1500.Y >= 0)
            {
                Point p1_1500= new Point(rect.Left, point_1500.Y);
                Point p2_1500 = new Point(rect.Right, point_1500.Y);

                Point p1_1500_1 = new Point(p1_1500.X + 2, p2_1500.Y);
                drawingContext.DrawLine(penDash, p1_1500, p2_1500);
                FormattedText labelText_1500 = _chart.CTGGetFormattedText("1.500( " + num_1500.ToString("F2") + " )", brush);
                drawingContext.DrawText(labelText_1500, p1_1500_1);
            }

            if (point_1382.X >= 0 && point_1382.Y >= 0)
            {
                Point p1_1382 = new Point(rect.Left, point_1382.Y);
                Point p2_1382 = new Point(rect.Right, point_1382.Y);

                Point p1_1382_1 = new Point(p1_1382.X + 2, p2_1382.Y);
                drawingContext.DrawLine(penDash, p1_1382, p2_1382);
                FormattedText labelText_1382 = _chart.CTGGetFormattedText("1.382( " + num_1382.ToString("F2") + " )", brush);
                drawingContext.DrawText(labelText_1382, p1_1382_1);
            }

            if (point_1191.X >= 0 && point_1191.Y >= 0)
            {
                Point p1_1191 = new Point(rect.Left, point_1191.Y);
                Point p2_1191 = new Point(rect.Right, point_1191.Y);

                Point p1_1191_1 = new Point(p1_1191.X + 2, p2_1191.Y);
                drawingContext.DrawLine(penDash, p1_1191, p2_1191);
                FormattedText labelText_1191 = _chart.CTGGetFormattedText("1.191( " + num_1191.ToString("F2") + " )", brush);
                drawingContext.DrawText(labelText_1191, p1_1191_1);
            }



            // The base draw runs last, so anything it draws is layered over the lines.
            base.Draw(drawingContext);
        }
        #endregion

        #region 管理点操作
        /// <summary>
        /// Returns the base anchor for the begin handle; any other handle number falls back to End.
        /// </summary>
        public override Point GetManagePoint(int manageNum)
        {
            if (manageNum == (int)PointManageType.beginPoint)
            {
                return point_base;
            }
            else
            {
                return End;
            }
        }

        /// <summary>
        /// Both anchor handles show a diagonal resize cursor; any other number shows the arrow.
        /// </summary>
        public override Cursor GetManageCursor(int manageNum)
        {
            switch (manageNum)
            {
                case (int)PointManageType.beginPoint:
                case (int)PointManageType.endPoint:
                    return Cursors.SizeNWSE;
                default:
                    return Cursors.Arrow;
            }
        }

        #endregion

        #region 交互
        /// <summary>
        /// Rubber-band selection considers only the base and End lines: each is widened by
        /// HitLineWidth and intersected with the rectangle, and a non-empty overlap on either
        /// counts as intersecting.
        /// </summary>
        public override bool IntersectsWith(Rect rectangle)
        {
            Rect rect = WorkZone;
            Point p2_y = new Point(rect.Right, point_base.Y);
            Geometry geoLine_line_y = new LineGeometry(new Point(rect.Left, point_base.Y), p2_y).GetWidenedPathGeometry(new Pen(Brushes.Black, HitLineWidth));
            Geometry geoRect = new RectangleGeometry(rectangle);
            PathGeometry geo5 = Geometry.Combine(geoRect, geoLine_line_y, GeometryCombineMode.Intersect, null);

            Point p2_x = new Point(rect.Right, point_1.Y);
            Geometry geoLine_line_x = new LineGeometry(new Point(rect.Left, point_1.Y), p2_x).GetWidenedPathGeometry(new Pen(Brushes.Black, HitLineWidth));
            PathGeometry geo6 = Geometry.Combine(geoRect, geoLine_line_x, GeometryCombineMode.Intersect, null);


            return !geo5.IsEmpty() || !geo6.IsEmpty();
        }

        /// <summary>
        /// Returns 3 for a hit on the 70×16 box at the right end of the End line, 1 or 2 for a
        /// handle of a selected drawing, 0 for a hit on a line, and -1 otherwise; the checks run in
        /// that order, so the box wins over handles and lines.
        /// </summary>
        public override int GetHitKeyPoint(Point point)
        {
            Rect rect = WorkZone;
            Point p2 = new Point(rect.Right, point_1.Y);
            Point p1_1 = new Point(p2.X - 70, p2.Y - 16);
            // The box normally sits above the End line. If that would cross WorkZone's top, it is
            // flipped below. Example: Right 800 with End.Y 100 gives a box from (730,84) to
            // (800,100), while End.Y 10 gives one from (730,10) to (800,26).
            if (p1_1.Y < rect.Top)
            {
                p1_1 = new Point(p2.X - 70, p2.Y + 16);

            }
            Rect rect2 = new Rect(p1_1, p2);
            if (rect2.Top >= 0 && rect2.Bottom >= 0 && rect2.Contains(point))
            {
                return 3;
            }


            // Handles are hit-testable only while the drawing is selected; otherwise a click near
            // an anchor falls through to the line test.
            if (IsSelected)
            {
                for (int i = 1; i <= KeyPointCount; i++)
                {
                    Rect r = GetManageRect(i);
                    if (r.Contains(point

                        ))
                    {
                        return i;
                    }
                }
            }

            if (Contains(point, true))
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Shifts the anchors and the four retracement points together. The extension points are
        /// left alone because Draw rebuilds them from the anchors.
        /// </summary>
        public override void Move(double deltaX, double deltaY)
        {
            // CanMove is consulted only with End's new X, so the horizontal move of that anchor
            // decides whether the whole drawing moves.
            if (CanMove(point_1.X + deltaX))
            {
                point_1.X = point_1.X + deltaX;
                point_1.Y = point_1.Y + deltaY;

                point_0618.X = point_0618.X + deltaX;
                point_0618.Y = point_0618.Y + deltaY;

                point_0500.X = point_0500.X + deltaX;
                point_0500.Y = point_0500.Y + deltaY;

                point_0382.X = point_0382.X + deltaX;
                point_0382.Y = point_0382.Y + deltaY;

                point_0191.X = point_0191.X + deltaX;
                point_0191.Y = point_0191.Y + deltaY;

                point_base.X = point_base.X + deltaX;
                point_base.Y = point_base.Y + deltaY;

                // These fields hold pixel Y values until the next Draw replaces them with chart
                // values from CTGGetYValue.
                numStart = point_1.Y;
                num_618 = point_0618.Y;
                num_500 = point_0500.Y;
                num_382 = point_0382.Y;
                num_191 = point_0191.Y;
                numBase = point_base.Y;

                RefreshDrawing(false);//刷新Drawing
            }
        }

        /// <summary>
        /// The delta from the dragged handle to the target is added back onto that same handle, so
        /// the net effect is to place it exactly at point. The begin handle moves point_base and
        /// any other number moves point_1.
        /// </summary>
        public override void MoveManageTo(Point point, int manageNum)
        {
            double deltaX = 0;
            double deltaY = 0;
            if (manageNum == (int)PointManageType.beginPoint)
            {
                deltaX = point.X - point_base.X;
                deltaY = point.Y - point_base.Y;
            }
            else
            {
                deltaX = point.X - point_1.X;
                deltaY = point.Y - point_1.Y;
            }
            if (manageNum == (int)PointManageType.beginPoint)
            {
                point_base.X = point_base.X + deltaX;
                point_base.Y = point_base.Y + deltaY;
            }
            else
            {
                point_1.X = point_1.X + deltaX;
                point_1.Y = point_1.Y + deltaY;
            }
            // Only one anchor changed; the redraw recomputes every level from the new anchors.
            RefreshDrawing(false);//刷新Drawing
        }
        #endregion

        #region 定义变量
        /// <summary>
        /// point_base and point_1 are the two anchors. The 0618/0500/0382/0191 points lie between
        /// them, and the 1191 through 2618 points lie past point_1; these are all rebuilt on each
        /// Draw.
        /// </summary>
        public Point point_base;
        public Point point_1;
        public Point point_0618;
        public Point point_0500;
        public Point point_0382;
        public Point point_0191;
        public Point point_1191;
        public Point point_1382;
        public Point point_1500;
        public Point point_1618;
        public Point point_2618;

        /// <summary>
        /// Chart values of End and the base anchor; Draw fills them, and all level values are
        /// derived from their difference.
        /// </summary>
        public double numStart;
        public double numBase;

        /// <summary>
        /// Level values printed in the labels; num_2618 is 1.618 spans past numStart, while the
        /// other extension values are their ratio of a span past it.
        /// </summary>
        public double num_618;
        public double num_500;
        public double num_382;
        public double num_191;
        public double num_2618;
        public double num_1618;
        public double num_1500;
        public double num_1382;
        public double num_1191;
        #endregion



    }
}
