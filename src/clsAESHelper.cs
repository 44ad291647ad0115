/*
 * Encrypts and decrypts strings with AES-256 in CBC mode with PKCS7 padding. The key and IV are
 * held as hex strings in static fields and converted to bytes by FromHex on every call.
 * AES_encrypt turns UTF-8 text into Base64 ciphertext, and AES_decrypt reverses it, so both rely
 * on the same two fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace VELRORA
{
    public static class clsAESHelper
    {
        private static string aes_key = "<AES-256 KEY AS 64 HEX CHARS>";
        private static string aes_iv = "10000000000000000000000000000001";
        public static byte[] FromHex(string hex)
        {
            hex = hex.Replace("-", "");
            // Dashes are removed first, and each pair of hex digits becomes one byte; for example,
            // "0A-FF" becomes "0AFF" and then {0x0A, 0xFF}. An odd trailing digit is ignored
            // because the length is halved with integer division.
            byte[] raw = new byte[hex.Length / 2];
            for (int i = 0; i < raw.Length; i++)
            {
                raw[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return raw;
        }

        public static string AES_encrypt(string Input)
        {
            var aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Padding = PaddingMode.PKCS7;
            aes.Mode = CipherMode.CBC;
            aes.Key = FromHex(aes_key);
            aes.IV = FromHex(aes_iv);
            var encrypt = aes.CreateEncryptor(aes.Key, aes.IV);
            byte[] xBuff = null;
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, encrypt, CryptoStreamMode.Write))
                {

                    byte[] xXml = Encoding.UTF8.GetBytes(Input);
                    cs.Write(xXml, 0, xXml.Length);
                }

                // The buffer is read only after the CryptoStream has been disposed, because
                // disposing it writes the final padded block; reading inside the inner using would
                // lose that block.
                xBuff = ms.ToArray();
            }

            return Convert.ToBase64String(xBuff);
        }

        public static string AES_decrypt(string Input)
        {
            var aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Padding = PaddingMode.PKCS7;
            aes.Mode = CipherMode.CBC;
            aes.Key = FromHex(aes_key);
            aes.IV = FromHex(aes_iv);
            var decrypt = aes.CreateDecryptor(aes.Key, aes.IV);
            byte[] xBuff = null;
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, decrypt, CryptoStreamMode.Write))
                {

                    // Input that is not valid Base64 throws here, and a mismatched key or damaged
                    // ciphertext can surface as a CryptographicException when the padding is
                    // checked on dispose.
                    byte[] xXml = Convert.FromBase64String(Input);
                    cs.Write(xXml, 0, xXml.Length);
                }

                xBuff = ms.ToArray();
            }

            return Encoding.UTF8.GetString(xBuff);
        }
    }
}
