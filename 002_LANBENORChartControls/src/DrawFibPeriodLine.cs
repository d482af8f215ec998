/*
 * Draws a Fibonacci time-period tool as vertical lines across the work zone. The first line is at
 * the start X and labelled 0. Further lines sit (F - 1) item widths away for successive Fibonacci
 * numbers F, each labelled with its number. Lines go right or left depending on whether the end
 * point lies after or before the start. Contains repeats the same line generation that Draw uses.
 * Draw alone records the last direction in lastE and reuses it whenever the end point has a
 * negative coordinate. Anchor 1 is the start point and anchor 2 is the end point.
 */
using LANBENOR.ChartControls.Drawing;
using LANBENOR.ChartControls.ToolsBar;
using LANBENOR.Model;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace LANBENOR.ChartControls
{   
    /// <summary>
    /// Fibonacci periodic rule
    /// </summary>
    public class DrawFibPeriodLine : CustomBaseDraw
    {
        /// <summary>
        /// The last horizontal span from start to end that Draw saw. It starts at 1.0, so the
        /// default direction is to the right, and only its sign is used.
        /// </summary>
        private double lastE;
        /// <summary>
        /// The stop reference point
        /// </summary>
        protected Point lineEnd;

        /// <summary>
        /// The start reference point
        /// </summary>
        protected Point lineStart;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="start">start reference point</param>
        /// <param name="end">stop reference point</param>
        /// <param name="id">id identificator</param>
        public DrawFibPeriodLine(Point start, Point end, string id)
            : base(id)
        {
            ToolType = ToolLineTypeEnum.FibPeriodLine;
            lastE = 1.0;
            lineStart = start;
            lineEnd = end;

            RefreshDrawing(false);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="graphicInfo"></param>
        /// <param name="chartControl"></param>
        public DrawFibPeriodLine(LANBENOR.Model.TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
        {
        }

        /// <summary>
        /// Gets the value of the anchor points
        /// </summary>
        /// <returns></returns>
        public override int KeyPointCount
        {
            get { return 2; }
        }

        /// <summary>
        /// Determines if the point belongs to the tool
        /// </summary>
        /// <param name="point"></param>
        /// <param name="showTip"></param>
        /// <returns></returns>
        public override bool Contains(Point point, bool showTip=false)
        {
            // The start line is tested first, then each Fibonacci line that lies inside the work
            // zone.
            if (IsPointInDrawRect(point))
            {
                var startGeo = new LineGeometry(new Point(lineStart.X, WorkZone.Top), new Point(lineStart.X, WorkZone.Bottom));
                if (startGeo.StrokeContains(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, HitLineWidth), point))
                    return true;

                double xDistance = 0;
                xDistance = _chart.CTGGetItemXDistance();
                // Spacing never drops below 5 pixels, so the lines stay apart when items are
                // narrow.
                if (xDistance < 5)
                    xDistance = 5;
                double steps = lineEnd.X - lineStart.X;
                // When the end point has a negative coordinate, the direction from the last draw
                // is used instead. Contains only reads lastE.
                if (lineEnd.X < 0 || lineEnd.Y < 0)
                {
                    steps = lastE;
                }
                double selectPointX = lineStart.X;
                int fibonacci = 1;
                int pre = 1;
                // fibonacci takes the values 1, 2, 3, 5, 8 and so on. The first value, 1, gives an
                // offset of zero and lands on the start line. The last pass produces 1134903170,
                // with pre at 1836311903, which is still within the int range.
                for (int i = 3; i <= 46; ++i)
                {
                    pre = fibonacci + pre;
                    fibonacci = pre - fibonacci;//保存前一个数字 才能依次递推生成下一个
                    
                    if (fibonacci == 2)//不绘制重复的周期线
                        continue;
                    
                    if (steps > 0)
                        selectPointX = lineStart.X + xDistance * (fibonacci - 1);
                    else
                        selectPointX = lineStart.X - xDistance * (fibonacci - 1);
                    // Lines beyond the work zone are neither drawn nor hit-tested.
                    if(selectPointX <= WorkZone.Right && selectPointX >= WorkZone.Left)
                    {
                        var eachDayGeo = new LineGeometry(new Point(selectPointX, WorkZone.Top), new Point(selectPointX, WorkZone.Bottom));
                        if (eachDayGeo.StrokeContains(new System.Windows.Media.Pen(System.Windows.Media.Brushes.Black, HitLineWidth), point))
                            return true;
                    }
                   
                }
                
            }
            return false;
        }

        public override void Draw(DrawingContext drawingContext)
        {
            // Without a chart there is no item spacing or text formatting, so nothing is drawn.
            if (_chart == null)
            {
                return;
            }
            if (drawingContext == null)
            {
                throw new ArgumentNullException("drawingContext");
            }
            

            var start = new Point(lineStart.X, WorkZone.Top);
            var end = new Point(lineStart.X, WorkZone.Bottom);
            drawingContext.DrawLine(new System.Windows.Media.Pen(new SolidColorBrush(LineColor), LineWidth), start, end);
            var formattedText = _chart.CTGGetFormattedText("0", new SolidColorBrush(LineColor));
            // Labels sit 2 pixels right of their line, at a fixed Y of 10.
            var startPoint = new Point(start.X + 2, 10);
            drawingContext.DrawText(formattedText, startPoint);

            double xDistance = 0;
            xDistance = _chart.CTGGetItemXDistance();
            if (xDistance < 5)
                xDistance = 5;
            double steps = lineEnd.X - lineStart.X;
            if (lineEnd.X < 0 || lineEnd.Y < 0)
            {
                steps = lastE;
            }
            else
            {
                // Only a valid end point updates the remembered direction.
                lastE = steps;
            }
            double selectPointX = lineStart.X;
            int fibonacci = 1;
            int pre = 1;
            // Generates the same sequence and skips as Contains, so what is drawn and what can be
            // hit stay in step.
            for (int i = 3; i <= 46; ++i)
            {
                pre = fibonacci + pre;
                fibonacci = pre - fibonacci;//保存前一个数字 才能依次递推生成下一个
                if (fibonacci == 2)//不绘制重复的周期线
                    continue;
                if (steps > 0)
                    selectPointX = lineStart.X + xDistance * (fibonacci - 1);
                else
                    selectPointX = lineStart.X - xDistance * (fibonacci - 1);
                if (selectPointX <= WorkZone.Right && selectPointX >= WorkZone.Left)
                {
                    var eachStart = new Point(selectPointX, WorkZone.Top);
                    var eachEnd = new Point(selectPointX, WorkZone.Bottom);
                    drawingContext.DrawLine(new System.Windows.Media.Pen(new SolidColorBrush(LineColor), LineWidth), eachStart, eachEnd);

                    formattedText = _chart.CTGGetFormattedText(Math.Abs(fibonacci).ToString(), new SolidColorBrush(LineColor));
                    startPoint = new Point(selectPointX + 2, 10);
                    drawingContext.DrawText(formattedText, startPoint);
                }
            }           

            base.Draw(drawingContext);
        }

        /// <summary>
        /// Gets point of the tool
        /// </summary>
        /// <param name="manageNum"></param>
        /// <returns></returns>
        public override Point GetManagePoint(int manageNum)
        {
            // Any number other than 1 returns the end point.
            if (manageNum == 1)
                return lineStart;

            return lineEnd;
        }

        /// <summary>
        /// Gets the cursor of the tool
        /// </summary>
        /// <param name="manageNum"></param>
        /// <returns></returns>
        public override Cursor GetManageCursor(int manageNum)
        {
            // Both anchors show the same resize cursor. Other numbers show the arrow.
            switch (manageNum)
            {
                case 1:
                case 2:
                    return Cursors.SizeNWSE;

                default:
                    return Cursors.Arrow;
            }
        }

        public override bool IntersectsWith(System.Windows.Rect rectangle)
        {
            // Tests only the start-to-end segment, widened by HitLineWidth, and not the vertical
            // period lines.
            return !Geometry.Combine(new RectangleGeometry(rectangle),
                                     new LineGeometry(lineStart, lineEnd).
                                             GetWidenedPathGeometry(new System.Windows.Media.Pen(Brushes.Black, HitLineWidth)),
                                     GeometryCombineMode.Intersect, null).IsEmpty();
        }

        /// <summary>
        /// Returns the anchor number when a selected tool's handle is hit, 0 when the tool itself
        /// is hit, and -1 otherwise. Handles are checked first, so they win over the lines.
        /// </summary>
        public override int GetHitKeyPoint(Point point)
        {
            if (IsSelected)
            {
                for (int i = 1; i <= KeyPointCount; ++i)
                {
                    if (this.GetManageRect(i).Contains(point))
                    {
                        return i;
                    }
                }
            }

            if (this.Contains(point, false))
            {
                return 0;
            }
            return -1;
        }

        public override void Move(double deltaX, double deltaY)
        {
            // Only the new start X is checked, and both points then shift by the same amount.
            if (!CanMove(lineStart.X + deltaX))
            {
                return;
            }
            lineStart.X += deltaX;
            lineStart.Y += deltaY;
            lineEnd.X += deltaX;
            lineEnd.Y += deltaY;
            RefreshDrawing(false);
        }

        /// <summary>
        /// Moving the anchor points to the specified location
        /// </summary>
        /// <param name="point"></param>
        /// <param name="manageNum"></param>
        public override void MoveManageTo(Point point, int manageNum)
        {
            // Any number other than 1 moves the end point.
            if (manageNum == 1)
            {
                lineStart = point;
            }
            else
            {
                lineEnd = point;
            }
            RefreshDrawing(false);
        }

        /// <summary>
        /// 更新点信息
        /// </summary>
        public override void UpdatePoints()
        {

            // Points[0] becomes the start and Points[1] the end, matching the order that
            // UpdatePointsValue writes.
            if (Points != null && Points.Length == 2)
            {
                lineStart = Points[0];
                lineEnd = Points[1];
            }
        }

        /// <summary>
        /// 更新点绝对数据
        /// </summary>
        public override void UpdatePointsValue()
        {
            // ValuePoints is reset to two default entries.
            Points = new Point[] { lineStart, lineEnd };
            ValuePoints = new LANBENOR.Model.ValuePoint[2];
        }

        /// <summary>
        /// 结束点
        /// </summary>
        public Point End
        {
            // Setting this does not refresh the drawing, unlike MoveManageTo.
            get { return lineEnd; }
            set { lineEnd = value; }
        }

        /// <summary>
        /// 开始点
        /// </summary>
        public Point Start
        {
            // Setting this does not refresh the drawing either.
            get { return lineStart; }
            set { lineStart = value; }
        }
    }
}
