/*
 * Starts a five-wave ruler at the pressed point with all five later points stacked one unit right
 * and down of it, so the shape begins collapsed; dragging then moves only the last point.
 */
using System.Windows;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 波浪尺五浪工具：按下处开始，拖动改变最后一个控制点
    /// </summary>
    public class TLang5Line : TDragLastPointTool
    {
        public TLang5Line()
            : base(ToolLineTypeEnum.Lang5Line)
        {
        }

        protected override CustomBaseDraw CreateDraw(Point s)
        {
            return new Draw5LangLine(s, new Point(s.X + 1, s.Y + 1), new Point(s.X + 1, s.Y + 1), new Point(s.X + 1, s.Y + 1), new Point(s.X + 1, s.Y + 1), new Point(s.X + 1, s.Y + 1), GenerateNewId());
        }
    }
}
