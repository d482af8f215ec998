/*
 * A shape the user draws on the chart: it starts at a point, grows with further points until
 * final, and can redraw itself.
 */
using System.Windows;
using LANBENOR.ChartControls.Drawing;

namespace LANBENOR.ChartControls.ToolsBar
{
    /// <summary>
    /// 用户自绘图形
    /// </summary>
    public interface ICustomDraw
    {
        string Id { get; set; }

        void StartDraw(Point pt);

        bool NextDraw(Point pt, IDrawingContext dc, bool isFinal);

        void Draw(IDrawingContext dc);
    }
}
