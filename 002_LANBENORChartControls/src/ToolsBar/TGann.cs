/*
 * Starts a Gann line at the pressed point with a second control point one unit right and down,
 * which dragging then moves.
 */
using System.Windows;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 江恩角度线工具：按下处开始，拖动改变最后一个控制点
    /// </summary>
    public class TGann : TDragLastPointTool
    {
        public TGann()
            : base(ToolLineTypeEnum.GannLine)
        {
        }

        protected override CustomBaseDraw CreateDraw(Point s)
        {
            return new DrawGannLine(s, new Point(s.X + 1, s.Y + 1), GenerateNewId());
        }
    }
}
