/*
 * Holds the shared Arial font family that chart layers use for numeric labels.
 */
using System.Windows.Media;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 图表使用的字体
    /// </summary>
    public static class FontConst
    {
        public static readonly FontFamily DefaultDigitalFontFamily = new FontFamily("Arial");
    }
}
