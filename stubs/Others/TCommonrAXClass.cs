// Stand-in for the AXCommonr COM class (TCommonrAXClass): the reversible cipher for stored passwords
// and survey links. AES-256 with the key from appSettings "AXCommonrKey" (a built-in one when absent);
// the IV is derived from the text, so equal texts encrypt alike. Output is URL-safe base64 (A-Z a-z 0-9 - _).
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace AXCommonr
{
    /// <summary>
    /// Encrypts and decrypts texts kept in the database or passed in links.
    /// </summary>
    public class TCommonrAXClass
    {
        #region Methods
        public void EncryptDB(string plain, out string encrypted)
        {
            byte[] text = Encoding.UTF8.GetBytes(plain);
            using (Aes aes = NewAes())
            {
                using (HMACSHA256 hmac = new HMACSHA256(aes.Key))
                    aes.IV = Slice(hmac.ComputeHash(text), 0, 16);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] cipher = encryptor.TransformFinalBlock(text, 0, text.Length);
                    byte[] output = new byte[16 + cipher.Length];
                    aes.IV.CopyTo(output, 0);
                    cipher.CopyTo(output, 16);
                    encrypted = Convert.ToBase64String(output).TrimEnd('=').Replace('+', '-').Replace('/', '_');
                }
            }
        }

        /// <summary>
        /// Gives an empty text for anything EncryptDB did not write with this key.
        /// </summary>
        public void DecryptDB(string encrypted, out string plain)
        {
            try
            {
                string base64 = encrypted.Replace('-', '+').Replace('_', '/');
                byte[] input = Convert.FromBase64String(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='));
                using (Aes aes = NewAes())
                {
                    aes.IV = Slice(input, 0, 16);
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                        plain = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(input, 16, input.Length - 16));
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is CryptographicException)
            {
                plain = "";
            }
        }

        private static Aes NewAes()
        {
            Aes aes = Aes.Create();
            string secret = ConfigurationManager.AppSettings["AXCommonrKey"] ?? "stand-in key: set appSettings AXCommonrKey";
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(secret));
            return aes;
        }

        private static byte[] Slice(byte[] bytes, int offset, int count)
        {
            byte[] slice = new byte[count];
            Array.Copy(bytes, offset, slice, 0, count);
            return slice;
        }
        #endregion
    }
}
