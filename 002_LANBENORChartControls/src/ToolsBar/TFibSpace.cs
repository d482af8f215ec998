/*
 * A golden-section tool: the press point starts the shape, and dragging moves its last control
 * point.
 */
using System.Windows;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 黄金分割工具：按下处开始，拖动改变最后一个控制点
    /// </summary>
    public class TFibSpace : TDragLastPointTool
    {
        public TFibSpace()
            : base(ToolLineTypeEnum.FibonacciLine)
        {
        }

        protected override CustomBaseDraw CreateDraw(Point s)
        {
            // The end starts one pixel right of and below s, and the five remaining points all
            // start at s.
            return new DrawFibonacciLine(s, new Point(s.X + 1, s.Y + 1), s, s, s, s, s, GenerateNewId());
        }
    }
}
