/*
 * Measures and slices strings by display width, where each character above 0x7F counts as two
 * columns and every other character counts as one.
 */
using System.Text;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// 按显示宽度计长的字符串操作：中文等非 ASCII 字符算 2，其余算 1
    /// </summary>
    public static class StringExtensions
    {
        public static int LengthEx(this string value)
        {
            int length = 0;
            foreach (char c in value ?? string.Empty)
            {
                // Example: "a中" has width 1 + 2 = 3, and a null string has width 0.
                length += c > 0x7F ? 2 : 1;
            }
            return length;
        }

        /// <summary>
        /// 取从宽度 start 起、宽度 length 的一段；跨界的宽字符归入前一段
        /// </summary>
        public static string SubstringEx(this string value, int start, int length)
        {
            var sb = new StringBuilder();
            int position = 0;
            foreach (char c in value ?? string.Empty)
            {
                int width = c > 0x7F ? 2 : 1;
                // A character is kept when the column it starts on falls in the range. For "a中b"
                // (columns 0, 1–2, 3), SubstringEx(0, 2) returns "a中" and SubstringEx(2, 2)
                // returns "b".
                if (position >= start && position < start + length)
                {
                    sb.Append(c);
                }
                position += width;
            }
            return sb.ToString();
        }
    }
}
