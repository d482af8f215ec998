/*
 * Draws a chart tool made of five connected straight segments through six points, held in public
 * fields point1 to point6 that also serve as drag handles 1 to 6. Hit-testing, selection-rectangle
 * tests, moving and handle dragging all work on those fields directly; UpdatePointsValue fills
 * Points and ValuePoints from them, and UpdatePoints reads them back. Dragging handle 2 of a
 * Lang5Line tool lays out points 3 to 6 again from points 1 and 2, so the shape is rebuilt from
 * its first segment. Drawing paints the five segments and then the base drawing.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;
using LANBENOR.Model;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls
{
    public class Draw5LangLine : CustomBaseDraw
    {
        /// <summary>
        /// In the handle methods below, handle numbers 1 to 6 map to point1 to point6 in this
        /// order.
        /// </summary>
        public Point point1;
        public Point point2;
        public Point point3;
        public Point point4;
        public Point point5;
        public Point point6;
        public Draw5LangLine(TGraphicInfo graphicInfo, ChartControl chartControl) : base(graphicInfo, chartControl)
        { }
        /// <summary>
        /// Sets the tool type to Lang5Line, which enables the automatic layout when handle 2 is
        /// dragged, stores the six points as given and refreshes the drawing.
        /// </summary>
        public Draw5LangLine(Point pt1, Point pt2, Point pt3, Point pt4, Point pt5, Point pt6, string id)
            : base(id)
        {
            ToolType = ToolLineTypeEnum.Lang5Line;
            point1 = pt1;
            point2 = pt2;
            point3 = pt3;
            point4 = pt4;
            point5 = pt5;
            point6 = pt6;
            RefreshDrawing(false);
        }

        public override bool Contains(Point point, bool showTip = false)
        {
            // Points outside the drawing area are rejected before any geometry is built; otherwise
            // the point hits when it lies within a stroke of width HitLineWidth around any of the
            // five segments, tested in order up to the first hit.
            if (!IsPointInDrawRect(point))
            {
                return false;
            }
            LineGeometry lineGeometry1 = new LineGeometry(point1, point2);
            LineGeometry lineGeometry2 = new LineGeometry(point2, point3);
            LineGeometry lineGeometry3 = new LineGeometry(point3, point4);
            LineGeometry lineGeometry4 = new LineGeometry(point4, point5);
            LineGeometry lineGeometry5 = new LineGeometry(point5, point6);

            return lineGeometry1.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point)
                || lineGeometry2.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point)
                || lineGeometry3.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point)
                || lineGeometry4.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point)
                || lineGeometry5.StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
        }

        public override void UpdatePointsValue()
        {
            // Handle order is kept so UpdatePoints can read the points back by index; ValuePoints
            // gets six default entries rather than values derived from the points.
            Points = new Point[] { point1, point2, point3, point4, point5, point6 };
            ValuePoints = new ValuePoint[6];
        }

        public override void UpdatePoints()
        {
            // Anything other than exactly six points is ignored, and the fields stay as they were.
            if (Points != null && Points.Length == 6)
            {
                point1 = Points[0];
                point2 = Points[1];
                point3 = Points[2];
                point4 = Points[3];
                point5 = Points[4];
                point6 = Points[5];
            }
        }

        public override void Draw(DrawingContext drawingContext)
        {
            if (drawingContext == null)
            {
                throw new ArgumentNullException("drawingContext");
            }

            // Each segment gets its own pen from LineColor and LineWidth; base.Draw runs after
            // them, so anything it paints lies on top of the lines.
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), this.LineWidth), point1, point2);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), this.LineWidth), point2, point3);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), this.LineWidth), point3, point4);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), this.LineWidth), point4, point5);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(this.LineColor), this.LineWidth), point5, point6);
            base.Draw(drawingContext);
        }

        public override Point GetManagePoint(int manageNum)
        {
            // Any number other than 1 to 5, including 0 and values above 6, returns point6.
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
            else
            {
                return point6;
            }
        }

        public override Cursor GetManageCursor(int manageNum)
        {
            // All six handles use the same diagonal resize cursor; any other number gets the
            // arrow.
            if (manageNum == 1 || manageNum == 2 || manageNum == 3 || manageNum == 4 || manageNum == 5 || manageNum == 6)
            {
                return Cursors.SizeNWSE;
            }
            return Cursors.Arrow;
        }

        public override bool IntersectsWith(Rect rectangle)
        {
            // All five segments are tested, so a selection rectangle crossing any segment counts.
            Geometry lineGeometry = new PathGeometry(new PathFigure[] { new PathFigure(point1, new PathSegment[] { new PolyLineSegment(new Point[] { point2, point3, point4, point5, point6 }, true) }, false) });
            // Widening by a HitLineWidth pen lets a rectangle that only comes within that width of
            // a segment count as touching it.
            Geometry area = lineGeometry.GetWidenedPathGeometry(new Pen(Brushes.Black, HitLineWidth));

            return !Geometry.Combine(new RectangleGeometry(rectangle), area, GeometryCombineMode.Intersect, null).IsEmpty();
        }

        public override int GetHitKeyPoint(Point point)
        {
            // Handles are tested only while the tool is selected, and in number order, so the
            // lowest-numbered overlapping handle wins; 0 means a segment was hit and -1 means
            // nothing was.
            if (IsSelected)
            {
                for (int i = 1; i <= KeyPointCount; i++)
                {
                    if (GetManageRect(i).Contains(point))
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
            // Only point1's new X is checked with CanMove; when it passes, all six points shift by
            // the same delta and the shape keeps its form.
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
                RefreshDrawing(false);
            }
        }

        public override void MoveManageTo(Point point, int manageNum)
        {
            // A target outside the drawing area is ignored, and every point stays where it was.
            if (!IsPointInDrawRect(point))
            {
                return;
            }
            if (manageNum == 1)
            {
                point1 = point;
            }
            else if (manageNum == 2)
            {
                point2 = point;
            }
            else if (manageNum == 3)
            {
                point3 = point;
            }
            else if (manageNum == 4)
            {
                point4 = point;
            }
            else if (manageNum == 5)
            {
                point5 = point;
            }
            else if (manageNum == 6)
            {
                point6 = point;
            }
            // Points 3 to 6 are recomputed from points 1 and 2, overwriting wherever they were
            // placed; dragging any other handle moves only that point.
            if (manageNum == 2 && this.ToolType == ToolLineTypeEnum.Lang5Line)
            {
                // diff is the horizontal span of the first segment, reused as the spacing of each
                // later point, so all six points end up evenly spaced in X.
                double diff = point2.X - point1.X;
                Double gPointX = 0, gPointY = 0,
                    hPointX = 0, hPointY = 0,
                    iPointX = 0, iPointY = 0,
                    jPointX = 0, jPointY = 0;
                hPointX = point2.X + diff;
                // Example: point1 (0,100), point2 (10,50): diff 10, point3 (20, 50+50*0.618 =
                // 80.9), point4 (30, 80.9-50*1.618 = 0), point5 (40, 0+80.9*0.236 ≈ 19.09), point6
                // (50, 19.09-80.9*0.618 ≈ -30.90).
                hPointY = point2.Y - (point2.Y - point1.Y) * 0.618;
                this.point3 = new Point(hPointX, hPointY);
                gPointX = hPointX + diff;
                // point4 moves from point3 by 1.618 times the first segment's vertical change, in
                // the same direction as that change.
                gPointY = (point2.Y - point1.Y) * 1.618 + point3.Y;
                this.point4 = new Point(gPointX, gPointY);
                iPointX = gPointX + diff;
                // point5 steps back from point4 toward point3 by 0.236 of the point3-to-point4
                // vertical change; point6 then moves on from point5 by 0.618 of that change, in
                // the point3-to-point4 direction.
                iPointY = gPointY - (gPointY - hPointY) * 0.236;
                this.point5 = new Point(iPointX, iPointY);
                jPointX = iPointX + diff;
                jPointY = (gPointY - hPointY) * 0.618 + iPointY;
                this.point6 = new Point(jPointX, jPointY);
            }
            // The refresh runs for every target inside the drawing area, even when the number
            // matched no handle and nothing changed.
            RefreshDrawing(false);
        }

        /// <summary>
        /// Six handles, one per point; GetHitKeyPoint checks handle rectangles up to this count.
        /// </summary>
        public override int KeyPointCount
        {
            get
            {
                return 6;
            }
        }

    }
}
