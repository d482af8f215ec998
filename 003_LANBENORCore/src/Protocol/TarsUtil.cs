/*
 * Formats bytes as uppercase two-digit hex joined by single spaces for log output;
 * ProtocolDisplayer uses it for byte arrays.
 */
using System.Text;

namespace LANBENOR.Core.Protocol
{
    public static class TarsUtil
    {
        /// <summary>Hex dump of a packet for logs, e.g. "00 00 00 2A 10 03".</summary>
        public static string getTarsString(byte[] bytes)
        {
            // Null gives an empty string rather than throwing.
            if (bytes == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(bytes.Length * 3);
            for (int i = 0; i < bytes.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
