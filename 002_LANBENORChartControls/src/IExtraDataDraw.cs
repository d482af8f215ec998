/*
 * Contract for overlay layers: an untyped data object plus a method that paints it onto a chart.
 */
using LANBENOR.ChartControls.Drawing;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 附加在图表上的额外绘制层（信号、标记、提示文字等）
    /// </summary>
    public interface IExtraDataDraw
    {
        object ExtraData { get; set; }

        void DrawExtraData(ChartControl chartSource, IDrawingContext dc);
    }
}
