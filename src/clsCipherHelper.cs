using System;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace VELRORA
{
    /// <summary>
    /// Decrypts INI values written as OpenSSL does with
    /// "openssl enc -aes-256-cbc -pbkdf2 -iter 10000 -md sha1 -a": base64 of "Salted__", an 8-byte
    /// salt and the AES-256-CBC cipher text, key and IV derived from the passphrase with
    /// PBKDF2-HMAC-SHA1. The passphrase is the setting CipherPassphrase.
    /// </summary>
    public static class clsCipherHelper
    {
        public static string passphrase = ConfigurationManager.AppSettings["CipherPassphrase"];

        public static string Decrypt(string cipherText, string passPhrase)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            byte[] salt = data.Skip(8).Take(8).ToArray();
            using (var derive = new Rfc2898DeriveBytes(passPhrase, salt, 10000))
            using (var aes = Aes.Create())
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
                using (var decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
