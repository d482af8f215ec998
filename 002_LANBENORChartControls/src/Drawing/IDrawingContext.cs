/*
 * Abstracts drawing so chart renderers emit geometry, shapes, images and text without touching
 * WPF's DrawingContext directly; WpfDrawingContext implements it.
 */
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls.Drawing
{
    /// <summary>
    /// 绘图上下文：渲染器通过它输出图形
    /// </summary>
    public interface IDrawingContext
    {
        void DrawGeometry(Brush brush, IPen pen, Geometry geometry);

        void DrawEllipse(Brush brush, IPen pen, Point center, double radiusX, double radiusY);

        void DrawLine(IPen pen, Point point0, Point point1);

        void DrawRectangle(Brush brush, IPen pen, Rect rectangle);

        void DrawImage(ImageSource imageSource, Rect rectangle);

        void DrawText(ITextFormat textFormat, Point origin);

        /// <summary>
        /// Lays out a different string using the font settings held in the given text format.
        /// </summary>
        void DrawText(string text, ITextFormat textFormat, Point origin);
    }
}
