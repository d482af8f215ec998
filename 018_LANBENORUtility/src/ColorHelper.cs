/*
 * Colour helpers: picks the rise or fall colour from a direction sign and formats a colour as hex
 * text.
 */
using System.Windows.Media;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 颜色工具：涨跌色（涨红跌绿，与界面的涨跌画刷同色）和颜色的文本形式
    /// </summary>
    public static class ColorHelper
    {
        /// <summary>
        /// direction 大于 0 为涨色，否则为跌色
        /// </summary>
        public static Color GetRiseFallColor(int direction)
        {
            // Only a positive direction counts as rising; 0 and negatives get the fall colour.
            return direction > 0 ? Color.FromRgb(0xFF, 0x3B, 0x3B) : Color.FromRgb(0x00, 0xC8, 0x5A);
        }

        /// <summary>
        /// "#AARRGGBB"
        /// </summary>
        public static string ColorToHexString(Color color)
        {
            // Alpha comes first, each channel as two uppercase hex digits. Example: opaque white
            // gives "#FFFFFFFF".
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", color.A, color.R, color.G, color.B);
        }
    }
}
