/*
 * Holds the font settings and a measured FormattedText for one string. WpfDrawingContext draws
 * that text directly, or calls CreateFormattedText to lay out a different string with the same
 * typeface, size and brush.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace LANBENOR.ChartControls.Drawing
{
    /// <summary>
    /// ITextFormat over a WPF FormattedText; keeps its typeface to draw other text the same way.
    /// </summary>
    public class DrawingTextFormat : ITextFormat
    {
        public DrawingTextFormat(string text, FlowDirection flowDirection, FontFamily fontFamily, FontStyle style, FontWeight weight, FontStretch stretch, double emSize, Brush foreground)
        {
            FlowDirection = flowDirection;
            Typeface = new Typeface(fontFamily, style, weight, stretch);
            EmSize = emSize;
            Foreground = foreground;
            // Null text is treated as empty, so FormattedText always exists and Width and Height
            // can always be read.
            FormattedText = CreateFormattedText(text ?? string.Empty);
        }

        public FlowDirection FlowDirection { get; private set; }

        public Typeface Typeface { get; private set; }

        public double EmSize { get; private set; }

        public Brush Foreground { get; private set; }

        public FormattedText FormattedText { get; private set; }

        public double Width
        {
            get { return FormattedText.Width; }
        }

        public double Height
        {
            get { return FormattedText.Height; }
        }

        public FormattedText CreateFormattedText(string text)
        {
            // Uses the current culture and falls back to black when no foreground is given.
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection, Typeface, EmSize, Foreground ?? Brushes.Black);
        }
    }
}
