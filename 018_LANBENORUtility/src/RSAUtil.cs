/*
 * Encrypts a phone number with an RSA key given as XML and returns the ciphertext as Base64; a
 * null number is encrypted as empty text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace LANBENOR.Utility
{
    /// <summary>
    /// RSA：手机号用配置的密钥（XML 格式）加密，结果为 Base64
    /// </summary>
    public static class RSAUtil
    {
        public static string EncryptPhoneNumStr(string phoneNum, string xmlKey)
        {
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(xmlKey);
                // false selects PKCS#1 v1.5 padding rather than OAEP, and the ciphertext is as
                // long as the key modulus, for example 128 bytes for a 1024-bit key.
                byte[] data = rsa.Encrypt(Encoding.UTF8.GetBytes(phoneNum ?? string.Empty), false);
                return Convert.ToBase64String(data);
            }
        }
    }
}
