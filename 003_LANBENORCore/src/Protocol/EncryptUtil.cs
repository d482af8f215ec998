/*
 * DES-encrypts a string with a fixed static key, converting both the key and the text to bytes
 * through the system default encoding before calling DES.DesEncrypt.
 */
using System.Text;
using LANBENOR.Core.Protocol.Util;

namespace LANBENOR.Core.Protocol 
{
    /// <summary>
    /// EncryptUtil ,encode字符串
    /// </summary>
    public class EncryptUtil
    {
        public EncryptUtil()
        {
        }

        /// <summary>
        /// 加密串
        /// </summary>
        private static byte[] gKey1 = Encoding.Default.GetBytes("DES_KEY_PLACEHLD");

        public static byte[] EncodeDES(string srcStr)
        {
            // Encoding.Default follows the machine's code page, so the same string can yield
            // different bytes on differently configured systems.
            byte[] des_encode_text = Encoding.Default.GetBytes(srcStr);
            return DES.DesEncrypt(gKey1, des_encode_text, 1);
        }
    }
}
