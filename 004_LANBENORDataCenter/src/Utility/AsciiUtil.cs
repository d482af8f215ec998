using System.Text;

namespace LANBENOR.Utility
{
    public static class AsciiUtil
    {
        /// <summary>
        /// Half-width (DBC) to full-width (SBC): ASCII 33-126 move up by 65248, a space becomes U+3000.
        /// </summary>
        public static string dbc2sbcCase(string input)
        {
            if (input == null) return null;
            var sb = new StringBuilder(input.Length);
            foreach (var c in input)
            {
                if (c == ' ') sb.Append('\u3000');
                else if (c >= 33 && c <= 126) sb.Append((char)(c + 65248));
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Full-width (SBC) to half-width (DBC), the reverse of dbc2sbcCase.
        /// </summary>
        public static string sbc2dbcCase(string input)
        {
            if (input == null) return null;
            var sb = new StringBuilder(input.Length);
            foreach (var c in input)
            {
                if (c == '\u3000') sb.Append(' ');
                else if (c >= 65281 && c <= 65374) sb.Append((char)(c - 65248));
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
