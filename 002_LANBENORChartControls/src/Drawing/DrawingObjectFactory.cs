/*
 * Creates the WPF-backed pen and text format that the rest of the chart code uses through IPen and
 * ITextFormat; WpfDrawingContext recognizes exactly these types and draws them without conversion.
 */
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls.Drawing
{
    /// <summary>
    /// 创建画笔与文字格式
    /// </summary>
    public static class DrawingObjectFactory
    {
        public static IPen CreatePen(Brush brush, double thickness = 1d)
        {
            return new DrawingPen(brush, thickness);
        }

        public static ITextFormat CreateTextFormat(string text, FlowDirection flowDirection, FontFamily fontFamily, FontStyle style, FontWeight weight, FontStretch stretch, double emSize, Brush foreground)
        {
            return new DrawingTextFormat(text, flowDirection, fontFamily, style, weight, stretch, emSize, foreground);
        }
    }
}
