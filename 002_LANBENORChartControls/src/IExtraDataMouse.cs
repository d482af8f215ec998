/*
 * One callback lets a chart pass itself and each WPF pointer position to overlay layers.
 */
using System.Windows;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 附加绘制层里响应鼠标的层：图表把鼠标移动（isClick 为假）和按下（isClick 为真）的位置交给它
    /// </summary>
    public interface IExtraDataMouse
    {
        void OnChartMouse(ChartControl chart, Point point, bool isClick);
    }
}
