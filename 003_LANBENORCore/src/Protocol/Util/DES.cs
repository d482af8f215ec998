/*
 * Runs one DES transform over a whole buffer in a single TransformFinalBlock call, encrypting or
 * decrypting by a mode flag.
 */
using System;
using System.Security.Cryptography;

namespace LANBENOR.Core.Protocol.Util
{
    /// <summary>DES (ECB, PKCS7) over the first 8 bytes of the key.</summary>
    public static class DES
    {
        /// <param name="mode">1 encrypts, 0 decrypts.</param>
        public static byte[] DesEncrypt(byte[] key, byte[] data, int mode)
        {
            byte[] desKey = new byte[8];
            // Keys shorter than 8 bytes are padded with zeros, and longer ones are cut to their
            // first 8 bytes.
            Buffer.BlockCopy(key, 0, desKey, 0, Math.Min(8, key.Length));
            using (System.Security.Cryptography.DES des = System.Security.Cryptography.DES.Create())
            {
                des.Mode = CipherMode.ECB;
                des.Padding = PaddingMode.PKCS7;
                des.Key = desKey;
                // Any mode other than 1 decrypts.
                using (ICryptoTransform transform = mode == 1 ? des.CreateEncryptor() : des.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }
}
