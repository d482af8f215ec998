/*
 * Draws a Gann-style fan from two user points. It has one ray from lineStart through lineEnd and
 * eight more rays from lineStart toward fractions of the box the two points span, each ray
 * extended to the edge of WorkZone. CorrectPoint orders a pair of points by X and stretches them
 * to the zone's borders. Draw and Contains share the same ray construction: one paints the rays,
 * the other hit-tests them with a pen HitLineWidth wide. The two points are the only state:
 * handles 1 and 2 move them, Move shifts both, and UpdatePointsValue and UpdatePoints copy them to
 * and from Points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Input;

using LANBENOR.Model;
using LANBENOR.ChartControls.ToolsBar;

using LANBENOR.ChartControls.Drawing;

namespace LANBENOR.ChartControls
{
    public class DrawGannLine : CustomBaseDraw
    {
        /// <summary>
        /// 线段的起始点坐标。
        /// </summary>
        protected Point lineStart;

        /// <summary>
        /// 线段的结束点坐标。
        /// </summary>
        protected Point lineEnd;


        /// <summary>
        /// 从图形文件初始化
        /// </summary>
        public DrawGannLine(TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
        { }

        /// <summary>
        /// 两点构造线段。
        /// </summary>
        public DrawGannLine(Point start, Point end, string id)
            : base(id)
        {
            // The fields are set before RefreshDrawing so that the first refresh already sees the
            // line.
            ToolType = ToolLineTypeEnum.GannLine;
            lineStart = start;
            lineEnd = end;

            this.RefreshDrawing(false);
        }

        /// <summary>
        /// 当前坐标点是否在画线工具区域内
        /// </summary>
        /// <param name="point">坐标点</param>
        /// <returns>是否在画线工具区域内</returns>
        public override bool Contains(Point point, bool showTip = false)
        {
            // Only points inside the drawing rectangle are tested against the rays.
            if (IsPointInDrawRect(point))
            {
                var start = lineStart;
                var end = lineEnd;
                Point newStart = start;
                Point newEnd = end;

                CorrectPoint(start, end, ref newStart, ref newEnd);
                LineGeometry regionGeometry = null;
                // After CorrectPoint, newStart is the left end and newEnd the right end. The ray
                // from lineStart keeps whichever end lies on lineEnd's side, so it points away
                // from lineStart through lineEnd to the border.
                if (lineEnd.X < lineStart.X)
                {
                    regionGeometry = new LineGeometry(lineStart, newStart);
                }
                else
                {
                    regionGeometry = new LineGeometry(lineStart, newEnd);
                }

                if (regionGeometry.StrokeContains(new Pen(System.Windows.Media.Brushes.Black, HitLineWidth), point))
                {
                    return true;
                }

                // Fan targets: four points on the horizontal through lineEnd at 1/8, 1/4, 1/3 and
                // 1/2 of the width, and four on the vertical through lineEnd at the same fractions
                // of the height. Example: start (0,0) and end (80,40) give (10,40), (20,40),
                // (26.7,40), (40,40) and (80,5), (80,10), (80,13.3), (80,20).
                var wlen = (lineEnd.X - lineStart.X);
                var w1 = new Point(wlen / 8 + lineStart.X, lineEnd.Y);
                var w2 = new Point(wlen / 4 + lineStart.X, lineEnd.Y);
                var w3 = new Point(wlen / 3 + lineStart.X, lineEnd.Y);
                var w5 = new Point(wlen / 2 + lineStart.X, lineEnd.Y);

                var hlen = (lineEnd.Y - lineStart.Y);
                var h1 = new Point(lineEnd.X, hlen / 8 + lineStart.Y);
                var h2 = new Point(lineEnd.X, hlen / 4 + lineStart.Y);
                var h3 = new Point(lineEnd.X, hlen / 3 + lineStart.Y);
                var h5 = new Point(lineEnd.X, hlen / 2 + lineStart.Y);

                var points = new List<Point>() { w1, w2, w3, w5, h1, h2, h3, h5 };
                foreach (var p in points)
                {
                    // The ref pair is reset for each target, because CorrectPoint swaps the two
                    // ends only when the start lies to the right of the target.
                    newStart = start;
                    newEnd = p;
                    CorrectPoint(start, p, ref newStart, ref newEnd);
                    regionGeometry = null;
                    // Every target lies on lineEnd's side of lineStart horizontally, so the same X
                    // test picks the far end, just as it does for the main ray.
                    if (lineEnd.X < lineStart.X)
                    {
                        regionGeometry = new LineGeometry(lineStart, newStart);
                    }
                    else
                    {
                        regionGeometry = new LineGeometry(lineStart, newEnd);
                    }

                    if (regionGeometry.StrokeContains(new Pen(System.Windows.Media.Brushes.Black, HitLineWidth), point))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 当更新 Point 的时候同时更新 ValuePoint,用于用户在画布平移的时候数据的对应问题。
        /// </summary>
        public override void UpdatePointsValue()
        {
            // Replaces ValuePoints with a new two-slot array; no values are filled in here.
            this.Points = new Point[2] { lineStart, lineEnd };
            this.ValuePoints = new LANBENOR.Model.ValuePoint[2];  //一个坐标点对應一个ValuePoint
        }

        /// <summary>
        /// 当更新 ValuePoint 的时候同时更新 Points ,用于用户平移画布的的时候数据的对应问题。
        /// </summary>
        public override void UpdatePoints()
        {
            // An array of any other length is ignored, and the current ends stay as they are.
            if (this.Points != null && this.Points.Length == 2)
            {
                lineStart = this.Points[0];
                lineEnd = this.Points[1];
            }
        }

        /// <summary>
        /// 绘制本对象到上下文 drawingContext 上。
        /// </summary>
        /// <param name="drawingContext">绘制上下文。</param>
        public override void Draw(DrawingContext drawingContext)
        {
            // Uses the same construction as Contains: the main ray first, then the eight fan rays,
            // each drawn with a new pen in LineColor and LineWidth. base.Draw runs last, so its
            // output lies on top.
            if (drawingContext == null)
                throw new ArgumentNullException("drawingContext");

            var start = lineStart;
            var end = lineEnd;
            Point newStart = start;
            Point newEnd = end;

            CorrectPoint(start, end, ref newStart, ref newEnd);
            if (lineEnd.X < lineStart.X)
            {
                drawingContext.DrawLine(new Pen(new SolidColorBrush(LineColor), LineWidth), lineStart, newStart);
            }
            else
            {
                drawingContext.DrawLine(new Pen(new SolidColorBrush(LineColor), LineWidth), lineStart, newEnd);
            }

            var wlen = (lineEnd.X - lineStart.X);
            var w1 = new Point(wlen / 8 + lineStart.X, lineEnd.Y);
            var w2 = new Point(wlen / 4 + lineStart.X, lineEnd.Y);
            var w3 = new Point(wlen / 3 + lineStart.X, lineEnd.Y);
            var w5 = new Point(wlen / 2 + lineStart.X, lineEnd.Y);

            var hlen = (lineEnd.Y - lineStart.Y);
            var h1 = new Point(lineEnd.X, hlen / 8 + lineStart.Y);
            var h2 = new Point(lineEnd.X, hlen / 4 + lineStart.Y);
            var h3 = new Point(lineEnd.X, hlen / 3 + lineStart.Y);
            var h5 = new Point(lineEnd.X, hlen / 2 + lineStart.Y);

            var points = new List<Point>() { w1, w2, w3, w5, h1, h2, h3, h5 };
            foreach (var p in points)
            {
                newStart = start;
                newEnd = p;
                CorrectPoint(start, p, ref newStart, ref newEnd);
                if (lineEnd.X < lineStart.X)
                {
                    drawingContext.DrawLine(new Pen(new SolidColorBrush(LineColor), LineWidth), lineStart, newStart);
                }
                else
                {
                    drawingContext.DrawLine(new Pen(new SolidColorBrush(LineColor), LineWidth), lineStart, newEnd);
                }
            }

            base.Draw(drawingContext);
        }

        /// <summary>
        /// Stretches the line through start and end to the borders of WorkZone, with the ends
        /// swapped when start lies right of end; rate is the absolute slope. Equal Y values span
        /// Left to Right. A line going down the screen to the right moves its left end toward Left
        /// or Top and its right end toward Bottom or Right. A line going up moves its left end
        /// toward Left or Bottom and its right end toward Top or Right.
        /// </summary>
        private void CorrectPoint(Point start, Point end, ref Point newStart, ref Point newEnd)
        {
            if (start.X > end.X)
            {
                newStart = end;
                newEnd = start;
            }

            var rate = Math.Abs(newStart.Y - newEnd.Y) / Math.Abs(newStart.X - newEnd.X);
            if (newStart.Y == newEnd.Y)
            {
                newStart.X = WorkZone.Left;
                newEnd.X = WorkZone.Right;
            }else if(newStart.Y < newEnd.Y)
            {
                // deltaX is the rise over the run from Left. If that fits below Top,
                // the point goes to the left edge; otherwise it stops on Top. Example: zone
                // (0,0)-(200,100), points (40,30) and (80,50), rate 0.5: deltaX 20 ≤ 30 gives
                // (0,10).
                var deltaX = rate * (newStart.X - WorkZone.Left);
                if (deltaX <= (newStart.Y - WorkZone.Top))
                {
                    newStart.X = WorkZone.Left;
                    newStart.Y -= deltaX;
                }
                else
                {
                    newStart.X -= (newStart.Y - WorkZone.Top) / rate;
                    newStart.Y = WorkZone.Top;
                }

                // The clamp stops the left end from passing Left.
                if (newStart.X < WorkZone.Left)
                {
                    newStart.X = WorkZone.Left;
                }

                // The right end goes down to Bottom if that point lies before Right. Otherwise it
                // stops on Right, lowered by the remaining run times the rate.
                var deltaX1 = (WorkZone.Bottom - newEnd.Y) / rate;
                if (deltaX1 <= (WorkZone.Right - newEnd.X))
                {
                    newEnd.Y = WorkZone.Bottom;
                    newEnd.X += deltaX1;
                }
                else
                {
                    newEnd.Y += (WorkZone.Right - newEnd.X) * rate;
                    newEnd.X = WorkZone.Right;
                }
            }
            else
            {
                // Example for a line going up: zone (0,0)-(200,100), points (40,50) and (80,30),
                // rate 0.5. deltaX 20 ≤ 50 moves the left end to (0,70). deltaX1 = 30 / 0.5 = 60 ≤
                // 120 moves the right end to (140,0).
                var deltaX = rate * (newStart.X - WorkZone.Left);
                if (deltaX <= (WorkZone.Bottom - newStart.Y))
                {
                    newStart.X = WorkZone.Left;
                    newStart.Y += deltaX;
                }
                else
                {
                    newStart.X -= (WorkZone.Bottom - newStart.Y) / rate;
                    newStart.Y = WorkZone.Bottom;
                }

                if (newStart.X < WorkZone.Left)
                {
                    newStart.X = WorkZone.Left;
                }

                if (newStart.Y > WorkZone.Bottom)
                {
                    newStart.Y = WorkZone.Bottom;
                }

                var deltaX1 =(newEnd.Y- WorkZone.Top) / rate;
                if (deltaX1 <= (WorkZone.Right - newEnd.X))
                {
                    newEnd.Y = WorkZone.Top;
                    newEnd.X += deltaX1;
                }
                else
                {
                    newEnd.Y -= (WorkZone.Right - newEnd.X) * rate;
                    newEnd.X = WorkZone.Right;
                }
            }

        }

        /// <summary>
        /// 根据手柄号取相应的坐标点位。
        /// </summary>
        /// <param name="manageNum">手柄号（1--2）</param>
        /// <returns>坐标点位</returns>
        public override Point GetManagePoint(int manageNum)
        {
            // Handle 1 is the start; any other number returns the end.
            if (manageNum == 1)
                return lineStart;
            return lineEnd;
        }

        /// <summary>
        /// 根据手柄号取相应的手柄对应的光标形式。
        /// </summary>
        /// <param name="manageNum">手柄号（1--2）</param>
        /// <returns>光标形式</returns>
        public override Cursor GetManageCursor(int manageNum)
        {
            // Both handles use the same diagonal resize cursor; any other number gets the arrow.
            switch (manageNum)
            {
                case 1:
                case 2:
                    return Cursors.SizeNWSE;
                default:
                    return Cursors.Arrow;
            }
        }

        /// <summary>
        /// 检测本对象占有的区域是否与矩形 rectangle 相交
        /// </summary>
        public override bool IntersectsWith(Rect rectangle)
        {
            // Tests only the segment between the two points, widened by HitLineWidth, and not the
            // extended fan rays.
            return
                !Geometry.Combine(
                    new RectangleGeometry(rectangle),
                    new LineGeometry(lineStart, lineEnd).GetWidenedPathGeometry(new Pen(Brushes.Black, HitLineWidth))
                    ,
                    GeometryCombineMode.Intersect, null
                ).IsEmpty();
        }

        /// <summary>
        /// 根据当前 Point 的坐标点位得出它在画面上相对的位置，
        /// 或在本对象上一点或在该对象上的手柄点上。
        /// </summary>
        /// <param name="point">要判断的点坐标。</param>
        /// <returns>已命中的对象节点号</returns>
        public override int GetHitKeyPoint(Point point)
        {
            // Handles are checked only while the object is selected, and before the body, so a
            // click on a handle returns its number rather than 0.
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
            if (this.Contains(point))
                return 0;
            return -1;
        }

        /// <summary>
        /// 当前对象相对原坐标移动
        /// </summary>
        public override void Move(double deltaX, double deltaY)
        {
            // CanMove judges the new start X. When it refuses, neither point moves.
            if (CanMove(lineStart.X + deltaX))
            {
                lineStart.X += deltaX;
                lineStart.Y += deltaY;
                lineEnd.X += deltaX;
                lineEnd.Y += deltaY;

                this.RefreshDrawing(false);
            }
        }

        /// <summary>
        ///  把那个手柄移到目的点位
        /// </summary>
        public override void MoveManageTo(Point point, int manageNum)
        {
            // Any handle number other than 1 moves the end.
            if (manageNum == 1)
                lineStart = point;
            else
                lineEnd = point;

            this.RefreshDrawing(false);
        }

        /// <summary>
        /// 对象含有的手柄数目
        /// </summary>
        public override int KeyPointCount
        {
            get { return 2; }
        }

        /// <summary>
        /// 线段的结束点。
        /// </summary>
        public Point End
        {
            get { return lineEnd; }
            set { lineEnd = value; }
        }

        /// <summary>
        /// 线段的起点。
        /// </summary>
        public Point Start
        {
            get { return lineStart; }
            set { lineStart = value; }
        }
    }

}
