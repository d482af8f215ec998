/*
 * Shared base for line tools that start a shape where the mouse is pressed. The start point is
 * clamped so it never lies right of the chart's last point. Subclasses supply only the line type
 * and the shape created at that point, and dragging then moves the shape's last control point.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 画线工具的共同部分：线形光标，按下处开始（不超过图的最右点），拖动改变最后一个控制点；
    /// 子类给出线型和按下时新建的画线
    /// </summary>
    public abstract class TDragLastPointTool : ToolBaseObject
    {
        protected TDragLastPointTool(ToolLineTypeEnum lineType)
        {
            // If the cursor resource cannot be loaded, the exception is swallowed and ToolCursor
            // keeps its previous value.
            try
            {
                MemoryStream ms = new MemoryStream(Properties.Resources.Line);
                ToolCursor = new Cursor(ms);
            }
            catch (Exception)
            {
            }
            ToolLieType = lineType;
        }

        /// <summary>按下点 s 处新建的画线</summary>
        protected abstract CustomBaseDraw CreateDraw(Point s);

        public override void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CheckAndUpdateTargetChart(sender))
            {
                base.OnMouseDown(sender, e);
                var s = e.GetPosition(TargetChart);
                // The position is passed by reference, so BaseOnMouseDown may adjust it before it
                // is clamped and used.
                if (BaseOnMouseDown(ref s))
                {
                    DrawLineManager.Instance.DrawLineState = DrawLineState.AddDrawLine;
                    // A start point beyond the chart's last point is pulled back to that X,
                    // keeping Y.
                    double maxX = TargetChart.GetChartMaxPoint().X;
                    if (s.X > maxX)
                    {
                        s.X = maxX;
                    }
                    AddNewLine(TargetChart, CreateDraw(s));
                }
            }
        }
    }
}
