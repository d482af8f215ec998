/*
 * A dark panel that paints no background of its own: OnPaintBackground is empty and window message
 * 20 is dropped before the base handler sees it, so only OnPaint draws.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LANBENOR.Modules.Discovery
{
    public sealed class MyPanel : Panel
    {
        public MyPanel()
        {
            this.BackColor = Color.FromArgb(24, 27, 30);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Double buffering and redraw on resize are switched on at each paint, not in the
            // constructor.
            DoubleBuffered = true;
            ResizeRedraw = true;
            base.OnPaint(e);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 20L)
                return;
            base.WndProc(ref m);
        }
    }
}
