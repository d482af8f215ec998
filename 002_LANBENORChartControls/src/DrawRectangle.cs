/*
 * Rectangle drawing tool: it stores four edge coordinates, paints the outline and answers hit
 * tests whose reach depends on selection. UpdatePointsValue and UpdatePoints convert the edges to
 * and from a two-point array, with (left, top) first and (right, bottom) second.
 */
using System;
using System.Windows;
using System.Windows.Media;
using LANBENOR.Model;
using LANBENOR.ChartControls.ToolsBar;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 矩形
    /// </summary>
    public class DrawRectangle : DrawRectangleBase
    {
        /// <summary>
        /// Initializes a new instance of the DrawRectangle.
        /// </summary>
        /// <param name="left">矩形左.</param>
        /// <param name="top">矩形顶.</param>
        /// <param name="right">矩形右.</param>
        /// <param name="bottom">矩形底.</param>
        /// <param name="id">标识.</param>
        public DrawRectangle(double left, double top, double right, double bottom, string id)
            : base(id)
        {
            this.ToolType = ToolLineTypeEnum.Rectangle;
            this.rectangleLeft = left;
            this.rectangleTop = top;
            this.rectangleRight = right;
            this.rectangleBottom = bottom;
            this.RefreshDrawing(false);
        }

        /// <summary>
        /// Initializes a new instance of the DrawRectangle.
        /// </summary>
        /// <param name="graphicInfo"></param>
        /// <param name="chartControl"></param>
        public DrawRectangle(TGraphicInfo graphicInfo, ChartControl chartControl)
            : base(graphicInfo, chartControl)
        {
        }

        /// <summary>
        /// 点击点测试
        /// </summary>
        public override bool Contains(Point point, bool showTip = false)
        {
            // A point outside the drawing rectangle never hits, whatever the selection state.
            if (!IsPointInDrawRect(point))
            {
                return false;
            }

            // A selected rectangle can be grabbed anywhere inside it. When unselected, only a band
            // of HitLineWidth around the border counts, so a click inside an unselected rectangle
            // misses.
            if (IsSelected)
            {
                return Rectangle.Contains(point);
            }
            else
            {
                return new RectangleGeometry(Rectangle).StrokeContains(new Pen(Brushes.Black, this.HitLineWidth), point);
            }
        }

        #region 公式生成

        public override void UpdatePointsValue()
        {
            this.Points = new Point[] { new Point(rectangleLeft, rectangleTop), new Point(rectangleRight, rectangleBottom) };
            // ValuePoints is replaced by a fresh two-slot array with nothing filled in.
            this.ValuePoints = new ValuePoint[2];
        }

        public override void UpdatePoints()
        {
            // Requires exactly two points, with Points[0] giving left and top and Points[1] giving
            // right and bottom, the order UpdatePointsValue writes. Any other array leaves the
            // edges unchanged.
            if (this.Points != null && this.Points.Length == 2)
            {
                rectangleLeft = this.Points[0].X;
                rectangleTop = this.Points[0].Y;
                rectangleRight = this.Points[1].X;
                rectangleBottom = this.Points[1].Y;
            }
        }

        #endregion 公式生成

        #region 绘图

        /// <summary>
        /// 绘出矩形
        /// </summary>
        /// <param name="drawingContext">绘图绘出的上下文.</param>
        /// <exception cref="System.ArgumentNullException">drawingContext</exception>
        public override void Draw(DrawingContext drawingContext)
        {
            // There is no chart check here; only a null context is rejected.
            if (drawingContext == null)
            {
                throw new ArgumentNullException("drawingContext");
            }

            // The null brush draws the outline only and leaves the interior unfilled. Base drawing
            // follows, on top of it.
            drawingContext.DrawRectangle(null, new Pen(new SolidColorBrush(this.LineColor), LineWidth), Rectangle);

            base.Draw(drawingContext);
        }

        #endregion 绘图
    }
}
