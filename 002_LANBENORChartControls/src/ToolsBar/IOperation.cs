/*
 * Receives the chart's mouse down, move and up events on behalf of the active tool.
 */
using System.Windows.Input;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 图表把鼠标事件交给当前工具
    /// </summary>
    public interface IOperation
    {
        void OnMouseDown(object sender, MouseButtonEventArgs e);

        void OnMouseMove(object sender, MouseEventArgs e);

        void OnMouseUp(object sender, MouseButtonEventArgs e);
    }
}
