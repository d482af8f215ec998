/*
 * Minimal pen description that WpfDrawingContext turns into a WPF Pen when it is not a DrawingPen.
 */
using System.Windows.Media;

namespace LANBENOR.ChartControls.Drawing
{
    /// <summary>
    /// 画笔：颜色、粗细与虚线样式
    /// </summary>
    public interface IPen
    {
        Brush Brush { get; set; }

        double Thickness { get; set; }

        DoubleCollection Dashes { get; set; }
    }
}
