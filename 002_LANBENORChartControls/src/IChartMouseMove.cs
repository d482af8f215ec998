/*
 * Contract for a chart that accepts a cursor position and mouse event forwarded by its host.
 */
using System.Windows;
using System.Windows.Input;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 由宿主把鼠标移动转给图表（多个图表联动光标时使用）
    /// </summary>
    public interface IChartMouseMove
    {
        void UpdateChartCursor(Point cursor, ChartControl chartControl, object sender, MouseEventArgs e);
    }
}
