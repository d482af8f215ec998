/*
 * Draws an ellipse tool inscribed in the tool's rectangle, with the two corners stored as four
 * edge values. Hit testing depends on selection: a selected ellipse responds anywhere inside its
 * bounding rectangle, and an unselected one responds only near its outline. UpdatePointsValue and
 * UpdatePoints copy the corners into and out of the shared Points array.
 */
using System;
using System.Windows.Media;
using System.Windows;
using LANBENOR.ChartControls.ToolsBar;


namespace LANBENOR.ChartControls
{
    /// <summary>
    /// Class which represents circle on chart
    /// </summary>
    public class DrawEllipse : DrawRectangleBase
    {
        /// <summary>
        /// Stores the edges, then refreshes the drawing so the new rectangle is used at once.
        /// </summary>
        public DrawEllipse(double left, double top, double right, double bottom, string id)
            : base(id)
        {
            ToolType = ToolLineTypeEnum.Ellipse;
            rectangleLeft = left;
            rectangleTop = top;
            rectangleRight = right;
            rectangleBottom = bottom;
            RefreshDrawing(false);
        }

        public DrawEllipse(LANBENOR.Model.TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
        {
        }

        public override void Draw(DrawingContext drawingContext)
        {
            if (drawingContext == null)
            {
                throw new ArgumentNullException("drawingContext");
            }

            Rect rc = Rectangle;
            // The centre and radii come from the rectangle. Left 0, right 100, top 0 and bottom 40
            // give the centre (50,20), a horizontal radius of 50 and a vertical radius of 20.
            Point center = new Point((rc.Left + rc.Right) / 2, (rc.Top + rc.Bottom) / 2);
            var Radius = (rc.Right - rc.Left) / 2;
            var vRadius = (rc.Bottom - rc.Top) / 2;
            
            drawingContext.DrawEllipse(null, new System.Windows.Media.Pen(new System.Windows.Media.SolidColorBrush(LineColor), LineWidth), center, Radius, vRadius);
            base.Draw(drawingContext);
        }

        public override bool IntersectsWith(System.Windows.Rect rectangle)
        {
            EllipseGeometry geometry = new EllipseGeometry(Rectangle);
            // Intersects with the filled ellipse area, so a selection rectangle wholly inside the
            // ellipse also counts.
            return !Geometry.Combine(new RectangleGeometry(rectangle), geometry, GeometryCombineMode.Intersect, null).IsEmpty();
        }

        public override bool Contains(System.Windows.Point point, bool showTip = false)
        {
            // Points outside the drawing area are rejected before any geometry is built.
            if (!IsPointInDrawRect(point))
                return false;

            // A selected ellipse accepts the whole bounding rectangle. Otherwise only points
            // within HitLineWidth of the outline count.
            if (IsSelected)
            {
                return Rectangle.Contains(point);
            }
            else
                return new EllipseGeometry(Rectangle).StrokeContains(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, HitLineWidth), point);
        }

        public override void UpdatePointsValue()
        {
            // Point 0 is the top-left corner and point 1 is the bottom-right corner. ValuePoints
            // is a fresh array of two default entries.
            Points = new Point[2] { new Point(rectangleLeft, rectangleTop), new Point(rectangleRight, rectangleBottom) };
            ValuePoints = new LANBENOR.Model.ValuePoint[2];
        }

        public override void UpdatePoints()
        {
            // Any other length leaves the edges unchanged.
            if (Points != null && Points.Length == 2)
            {
                rectangleLeft = Points[0].X;
                rectangleTop = Points[0].Y;
                rectangleRight = Points[1].X;
                rectangleBottom = Points[1].Y;
            }
        }
    }
}
