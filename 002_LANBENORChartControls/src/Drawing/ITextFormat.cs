/*
 * Measured text size only; drawing the text needs the concrete DrawingTextFormat.
 */
namespace LANBENOR.ChartControls.Drawing
{
    /// <summary>
    /// 已排版的文字，宽高为测量结果
    /// </summary>
    public interface ITextFormat
    {
        double Width { get; }

        double Height { get; }
    }
}
