/*
 * Forwards every IDrawingContext call to a WPF DrawingContext, converting the IPen to a WPF Pen on
 * each call. A DrawingPen hands over its own Pen, while any other IPen gets a new Pen built from
 * its brush, thickness and dashes. Text is drawn only for DrawingTextFormat instances; other
 * ITextFormat implementations produce nothing.
 */
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls.Drawing
{
    /// <summary>
    /// IDrawingContext over a WPF DrawingContext.
    /// </summary>
    public class WpfDrawingContext : IDrawingContext
    {
        private readonly DrawingContext _dc;

        public WpfDrawingContext(DrawingContext dc)
        {
            _dc = dc;
        }

        public DrawingContext Context
        {
            get { return _dc; }
        }

        private static Pen ToPen(IPen pen)
        {
            // A null pen becomes a null Pen, which WPF draws as no outline.
            if (pen == null)
            {
                return null;
            }
            DrawingPen drawingPen = pen as DrawingPen;
            if (drawingPen != null)
            {
                // The wrapped Pen is passed on as is, so later changes made through the DrawingPen
                // affect subsequent draws.
                return drawingPen.Pen;
            }
            // A custom IPen is rebuilt on every call, costing one Pen allocation per draw.
            Pen wpfPen = new Pen(pen.Brush, pen.Thickness);
            if (pen.Dashes != null)
            {
                wpfPen.DashStyle = new DashStyle(pen.Dashes, 0);
            }
            return wpfPen;
        }

        public void DrawGeometry(Brush brush, IPen pen, Geometry geometry)
        {
            _dc.DrawGeometry(brush, ToPen(pen), geometry);
        }

        public void DrawEllipse(Brush brush, IPen pen, Point center, double radiusX, double radiusY)
        {
            _dc.DrawEllipse(brush, ToPen(pen), center, radiusX, radiusY);
        }

        public void DrawLine(IPen pen, Point point0, Point point1)
        {
            _dc.DrawLine(ToPen(pen), point0, point1);
        }

        public void DrawRectangle(Brush brush, IPen pen, Rect rectangle)
        {
            _dc.DrawRectangle(brush, ToPen(pen), rectangle);
        }

        public void DrawImage(ImageSource imageSource, Rect rectangle)
        {
            // A null image is skipped rather than passed to WPF.
            if (imageSource != null)
            {
                _dc.DrawImage(imageSource, rectangle);
            }
        }

        public void DrawText(ITextFormat textFormat, Point origin)
        {
            // Any other ITextFormat is silently ignored, because only this type carries a
            // FormattedText.
            DrawingTextFormat format = textFormat as DrawingTextFormat;
            if (format != null)
            {
                _dc.DrawText(format.FormattedText, origin);
            }
        }

        public void DrawText(string text, ITextFormat textFormat, Point origin)
        {
            DrawingTextFormat format = textFormat as DrawingTextFormat;
            if (format != null)
            {
                // Reuses the format's typeface, size and brush for the new string; null text
                // becomes empty and draws nothing visible.
                _dc.DrawText(format.CreateFormattedText(text ?? string.Empty), origin);
            }
        }
    }
}
