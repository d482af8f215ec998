/*
 * Turns strings into DES ciphertext carried as Base64 and back, and turns strings into lowercase
 * hex MD5 digests. Each instance, including the shared Instance, holds one DES algorithm object,
 * and every call builds a new encryptor or decryptor from key and IV bytes, so calls share nothing
 * else. EncryptString(string) and DecryptString are inverses over the built-in key and IV: UTF-8
 * to DES to Base64, then Base64 to DES to UTF-8. The overload that takes a key and IV reads them
 * as UTF-8 text, so DecryptString cannot read its output, because DecryptString always uses the
 * built-in pair.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 加密类
    /// </summary>
    public class EncryptHelper
    {
        // The key and IV of the saved accounts (8 bytes each, Base64); what the repo carried was no
        // Base64 at all, so saving an account threw. The data is only read back by this program.
        private const string Key_64 = "TEFOQkVOT1I=";
        private const string IV_64 = "TG9jYWxJVjg=";

        /// <summary>
        /// DES takes an 8-byte key and an 8-byte IV, and CreateEncryptor or CreateDecryptor throws
        /// for other lengths.
        /// </summary>
        private readonly SymmetricAlgorithm mobjCryptoService;

        public EncryptHelper()
        {
            mobjCryptoService = new DESCryptoServiceProvider();
        }

        /// <summary>
        /// 默认实例
        /// </summary>
        public static EncryptHelper Instance = new EncryptHelper();

        /// <summary>
        /// EncryptString:对输入的字符串进行加密
        /// </summary>
        /// <param name="Value">字符串</param>
        public string EncryptString(string Value)
        {
            ICryptoTransform ct;
            MemoryStream ms;
            CryptoStream cs;
            byte[] byt;

            //Base64解码，输出byte数组
            byte[] byKey = Convert.FromBase64String(Key_64);
            byte[] byIV = Convert.FromBase64String(IV_64);
            // The key and IV are decoded again on every call and are not cached.
            ct = mobjCryptoService.CreateEncryptor(byKey, byIV);

            byt = Encoding.UTF8.GetBytes(Value);

            ms = new MemoryStream();
            cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
            cs.Write(byt, 0, byt.Length);
            // FlushFinalBlock pads and writes the last block, so the output is a multiple of 8
            // bytes: a 5-byte string gives 8 bytes (12 Base64 characters), and an 8-byte string
            // gets a whole padding block and gives 16 bytes (24 characters).
            cs.FlushFinalBlock();
            cs.Close();

            // MemoryStream.ToArray still returns the bytes after the CryptoStream has closed the
            // memory stream.
            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// EncryptString:对输入的字符串进行加密
        /// </summary>
        /// <param name="Value">字符串</param>
        public string EncryptString(string Value, string key, string civ)
        {
            ICryptoTransform ct;
            MemoryStream ms;
            CryptoStream cs;
            byte[] byt;

            // Each of key and civ must encode to exactly 8 UTF-8 bytes, for example 8 ASCII
            // characters. A Chinese character takes 3 bytes, so a mixed string easily misses that
            // length.
            byte[] byKey = Encoding.UTF8.GetBytes(key);
            byte[] byIV = Encoding.UTF8.GetBytes(civ);
            ct = mobjCryptoService.CreateEncryptor(byKey, byIV);

            byt = Encoding.UTF8.GetBytes(Value);

            ms = new MemoryStream();
            cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
            cs.Write(byt, 0, byt.Length);
            cs.FlushFinalBlock();
            cs.Close();

            return Convert.ToBase64String(ms.ToArray());
        }

        /// <summary>
        /// DecryptString:对输入的字符串进行解密
        /// </summary>
        /// <param name="Value">字符串</param>
        public string DecryptString(string Value)
        {
            ICryptoTransform ct;
            MemoryStream ms;
            CryptoStream cs;
            byte[] byt;

            //Base64解码，输出byte数组
            byte[] byKey = Convert.FromBase64String(Key_64);
            byte[] byIV = Convert.FromBase64String(IV_64);
            ct = mobjCryptoService.CreateDecryptor(byKey, byIV);

            // Value must be Base64, or FromBase64String throws FormatException. Bytes that were
            // not made with this key and IV fail the padding check at FlushFinalBlock with a
            // CryptographicException.
            byt = Convert.FromBase64String(Value);
            ms = new MemoryStream();
            // Decryption also runs in Write mode: ciphertext is pushed through the transform and
            // plaintext collects in ms.
            cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
            cs.Write(byt, 0, byt.Length);
            cs.FlushFinalBlock();
            cs.Close();

            return Encoding.UTF8.GetString(ms.ToArray());
        }
        /// <summary>
        /// 提供给客户端的 MD5 加密。
        /// </summary>
        /// <param name="value">待加密的字符串。</param>
        /// <returns>加密后的串。</returns>
        public string Md5(string value)
        {
            string hashString = string.Empty;

            // Null or empty input returns an empty string, not the digest of an empty string.
            if (string.IsNullOrEmpty(value))
            {
                return hashString;
            }

            using (var md5Hash = MD5.Create())
            {
                hashString = GetMd5Hash(md5Hash, value);
            }

            return hashString;
        }

        /// <summary>
        /// MD5 加密。
        /// </summary>
        /// <param name="md5Hash">MD5 对象。</param>
        /// <param name="input">输入的待加密串。</param>
        /// <returns>加密后的串。</returns>
        private string GetMd5Hash(MD5 md5Hash, string input)
        {
            var data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));
            var sBuilder = new StringBuilder();

            foreach (var d in data)
            {
                // "x2" writes each byte as two lowercase hex digits, so 16 digest bytes give 32
                // characters, and byte 10 becomes "0a".
                sBuilder.Append(d.ToString("x2"));
            }

            return sBuilder.ToString();
        }
        
        /// <summary>
        /// 验证加密串。
        /// </summary>
        /// <param name="md5Hash">MD5 对象。</param>
        /// <param name="input">输入串。</param>
        /// <param name="hash">加密后串。</param>
        /// <returns>验证是否成功。</returns>
        private bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            // Hash the input.
            var hashOfInput = GetMd5Hash(md5Hash, input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // The comparison ignores case, so an uppercase hex digest also verifies.
            return 0 == comparer.Compare(hashOfInput, hash);
        }
    }

}
