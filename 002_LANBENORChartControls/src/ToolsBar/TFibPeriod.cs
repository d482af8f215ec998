/*
 * A Fibonacci period-line tool: the press point starts the shape, and dragging moves its end
 * point.
 */
using System.Windows;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 斐波那契周期线工具：按下处开始，拖动改变最后一个控制点
    /// </summary>
    public class TFibPeriod : TDragLastPointTool
    {
        public TFibPeriod()
            : base(ToolLineTypeEnum.FibPeriodLine)
        {
        }

        protected override CustomBaseDraw CreateDraw(Point s)
        {
            // The end point starts one pixel right of and below the press point.
            return new DrawFibPeriodLine(s, new Point(s.X + 1, s.Y + 1), GenerateNewId());
        }
    }
}
