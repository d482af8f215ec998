/*
 * Starts a parallel line: the first line runs from the press point to one unit right and down, and
 * the third point starts 20 units below the second, setting the initial gap.
 */
using System.Windows;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 平行线工具：按下处开始，拖动改变最后一个控制点
    /// </summary>
    public class TState : TDragLastPointTool
    {
        public TState()
            : base(ToolLineTypeEnum.ParallelLine)
        {
        }

        protected override CustomBaseDraw CreateDraw(Point s)
        {
            return new DrawParallelLine(s, new Point(s.X + 1, s.Y + 1), new Point(s.X + 1, s.Y + 21), GenerateNewId());
        }
    }
}
