/*
 * Wraps a single WPF Pen and exposes its properties through IPen; WpfDrawingContext draws with
 * that same Pen instance.
 */
using System.Windows.Media;

namespace LANBENOR.ChartControls.Drawing
{
    /// <summary>
    /// IPen over a WPF Pen.
    /// </summary>
    public class DrawingPen : IPen
    {
        private readonly Pen _pen;

        public DrawingPen(Brush brush, double thickness)
        {
            _pen = new Pen(brush, thickness);
        }

        public Pen Pen
        {
            get { return _pen; }
        }

        public Brush Brush
        {
            get { return _pen.Brush; }
            // A frozen Pen cannot change, so every setter silently ignores new values once Freeze
            // has run instead of throwing.
            set { if (!_pen.IsFrozen) _pen.Brush = value; }
        }

        public double Thickness
        {
            get { return _pen.Thickness; }
            set { if (!_pen.IsFrozen) _pen.Thickness = value; }
        }

        public DoubleCollection Dashes
        {
            // Returns null when no dash style is set; the solid style returns its empty dash list.
            get { return _pen.DashStyle == null ? null : _pen.DashStyle.Dashes; }
            set
            {
                if (!_pen.IsFrozen)
                {
                    // Assigning null restores a solid line; otherwise the dash pattern starts at
                    // offset 0.
                    _pen.DashStyle = value == null ? DashStyles.Solid : new DashStyle(value, 0);
                }
            }
        }

        public PenLineCap StartLineCap
        {
            get { return _pen.StartLineCap; }
            set { if (!_pen.IsFrozen) _pen.StartLineCap = value; }
        }

        public PenLineCap EndLineCap
        {
            get { return _pen.EndLineCap; }
            set { if (!_pen.IsFrozen) _pen.EndLineCap = value; }
        }

        public void Freeze()
        {
            // Freeze is called only when WPF reports the pen can be frozen; otherwise it stays
            // mutable and the setters keep working.
            if (_pen.CanFreeze)
            {
                _pen.Freeze();
            }
        }
    }
}
