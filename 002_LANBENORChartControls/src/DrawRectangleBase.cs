/*
 * Models a shape bounded by an axis-aligned rectangle, stored as four loose edge fields that may
 * be temporarily inverted while a corner is dragged. Handles 1 to 4 are the corners clockwise from
 * top-left. Any other handle number, such as 5 while the shape is first being pulled out, acts on
 * the bottom-right corner. Hit testing, intersection and the Rectangle property all read the edges
 * through a Rect built from two corner points, so they behave the same whether or not Normalize
 * has run. UpdatePointsValue and UpdatePoints copy the edges to and from the two-entry Points
 * array.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 以外接矩形定义的图形（矩形、椭圆）：四个角为控制点，拖动第 5 号点即新建时拉出右下角
    /// </summary>
    public abstract class DrawRectangleBase : CustomBaseDraw
    {
        /// <summary>
        /// Edge coordinates in chart pixels; left may exceed right and top may exceed bottom until
        /// Normalize runs.
        /// </summary>
        protected double rectangleLeft;
        protected double rectangleTop;
        protected double rectangleRight;
        protected double rectangleBottom;

        protected DrawRectangleBase(string id)
            : base(id)
        {
        }

        protected DrawRectangleBase(TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
        {
        }

        /// <summary>
        /// 规范化后的矩形（左上到右下）
        /// </summary>
        public Rect Rectangle
        {
            get
            {
                // Building a Rect from two points orders them, so left 100 and right 40 yield a
                // Rect from 40 to 100.
                return new Rect(new Point(rectangleLeft, rectangleTop), new Point(rectangleRight, rectangleBottom));
            }
        }

        public override int KeyPointCount
        {
            get { return 4; }
        }

        public override Point GetManagePoint(int manageNum)
        {
            switch (manageNum)
            {
                case 1:
                    return new Point(rectangleLeft, rectangleTop);
                case 2:
                    return new Point(rectangleRight, rectangleTop);
                case 3:
                    return new Point(rectangleRight, rectangleBottom);
                case 4:
                    return new Point(rectangleLeft, rectangleBottom);
                // Any number other than 1 to 4 maps to the bottom-right corner, matching
                // MoveManageTo.
                default:
                    return new Point(rectangleRight, rectangleBottom);
            }
        }

        public override void MoveManageTo(Point point, int manageNum)
        {
            // A target outside the drawing area is dropped entirely, so the edges keep their last
            // in-area values.
            if (!IsPointInDrawRect(point))
            {
                return;
            }
            switch (manageNum)
            {
                case 1:
                    rectangleLeft = point.X;
                    rectangleTop = point.Y;
                    break;
                case 2:
                    rectangleRight = point.X;
                    rectangleTop = point.Y;
                    break;
                case 4:
                    rectangleLeft = point.X;
                    rectangleBottom = point.Y;
                    break;
                // Handle 3 and any unlisted number, including 5, move the bottom-right corner.
                default:
                    rectangleRight = point.X;
                    rectangleBottom = point.Y;
                    break;
            }
            RefreshDrawing();
        }

        public override int GetHitKeyPoint(Point point)
        {
            // Corner handles are tested before the outline and only when selected, so a point on a
            // corner of a selected shape reports that handle rather than 0.
            if (IsSelected)
            {
                for (int index = 1; index <= KeyPointCount; index++)
                {
                    if (GetManageRect(index).Contains(point))
                    {
                        return index;
                    }
                }
            }
            // Returns 0 for a hit on the outline and -1 for a miss.
            if (Contains(point, false))
            {
                return 0;
            }
            return -1;
        }

        public override bool Contains(Point point, bool showTip = false)
        {
            if (!IsPointInDrawRect(point))
            {
                return false;
            }
            // StrokeContains tests only the outline widened to HitLineWidth, so a point in the
            // interior is a miss.
            return new RectangleGeometry(Rectangle).StrokeContains(new Pen(Brushes.Black, HitLineWidth), point);
        }

        public override void Move(double deltaX, double deltaY)
        {
            // Only the shifted left and right edges are checked with CanMove; if either fails the
            // whole move is skipped, and the vertical shift is applied without a check.
            if (CanMove(rectangleLeft + deltaX) && CanMove(rectangleRight + deltaX))
            {
                rectangleLeft += deltaX;
                rectangleRight += deltaX;
                rectangleTop += deltaY;
                rectangleBottom += deltaY;
                RefreshDrawing();
            }
        }

        public override Cursor GetManageCursor(int manageNum)
        {
            // Handles 1 and 3 lie on the top-left to bottom-right diagonal; every other number
            // gets the opposite diagonal cursor.
            return manageNum == 1 || manageNum == 3 ? Cursors.SizeNWSE : Cursors.SizeNESW;
        }

        public override void UpdatePointsValue()
        {
            Points = new Point[] { new Point(rectangleLeft, rectangleTop), new Point(rectangleRight, rectangleBottom) };
            ValuePoints = new ValuePoint[2];
        }

        public override void UpdatePoints()
        {
            // A Points array that is null or not exactly two long leaves the edges unchanged.
            if (Points != null && Points.Length == 2)
            {
                rectangleLeft = Points[0].X;
                rectangleTop = Points[0].Y;
                rectangleRight = Points[1].X;
                rectangleBottom = Points[1].Y;
            }
        }

        public override bool IntersectsWith(Rect rectangle)
        {
            return rectangle.IntersectsWith(Rectangle);
        }

        /// <summary>
        /// 拖动结束后把左右、上下整理成左上到右下
        /// </summary>
        public override void Normalize()
        {
            Rect rect = Rectangle;
            rectangleLeft = rect.Left;
            rectangleTop = rect.Top;
            rectangleRight = rect.Right;
            rectangleBottom = rect.Bottom;
        }
    }
}
