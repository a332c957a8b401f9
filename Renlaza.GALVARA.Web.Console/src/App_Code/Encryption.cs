/*
 * Encrypts and decrypts strings with Rijndael so that query-string data can be carried as Base64
 * text and read back. Encrypt and Decrypt each build a new algorithm through CreateAlgorithm. Its
 * key and IV come from a fixed passphrase and from GenerateSalt, so every call in any process uses
 * the same key and IV. The query-string helpers wrap the two methods, and both methods return an
 * empty string when anything fails.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Renlaza.GALVARA.Web.Console.App_Code
{
    /// <summary>
    /// Clase encargada de la encripción y desencripción de cadenas
    /// </summary>
    public class Encryption
    {
        /// <remarks>
        /// Encripción por Rijndael
        /// </remarks>

        // Constructor
        private Encryption()
        {
        }

        public static string EncryptQueryString(NameValueCollection queryString)
        {
            // Relies on the collection's ToString producing query text such as "a=1&b=2". The
            // collection returned by HttpUtility.ParseQueryString does this.
            return Encrypt(queryString.ToString());
        }

        public static NameValueCollection DecryptQueryString(string queryString)
        {
            // An empty or undecryptable input gives an empty collection, because Decrypt returns
            // an empty string.
            return HttpUtility.ParseQueryString(Decrypt(queryString));
        }

        internal static byte[] GenerateSalt()
        {
            // Each call returns a new 16-byte array. The key and IV are derived from these bytes,
            // so changing them makes existing ciphertext unreadable.
            return new byte[]
                {
                    0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
                };
        }

        private static SymmetricAlgorithm CreateAlgorithm()
        {
            var algorithm = Rijndael.Create();
            var pwGen = new PasswordDeriveBytes(Encoding.Unicode.GetBytes("ENCRYPTION_PASSPHRASE_PLACEHOLDER"), GenerateSalt());
            // 32 bytes gives a 256-bit key. The next GetBytes call continues the same derived
            // stream, so the IV is the following 16 bytes.
            algorithm.Key = pwGen.GetBytes(32);
            // By default Rijndael uses 128-bit IV (16 bytes).
            algorithm.IV = pwGen.GetBytes(16);

            return algorithm;
        }

        public static string Encrypt(string value)
        {
            var ret = "";
            var ms = new MemoryStream();
            try
            {
                var cs = new CryptoStream(ms, CreateAlgorithm().CreateEncryptor(), CryptoStreamMode.Write);
                var bytes = Encoding.Unicode.GetBytes(value);
                cs.Write(bytes, 0, bytes.Length);
                // Closing flushes the final padded block into ms. Reading ms before this point
                // would miss that block.
                cs.Close();
                //Codificación base64 para que los caracteres sean seguros para pasarlos en la url
                ret = Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception)
            {
                ms.Position = 0;
            }
            return ret;
        }

        public static string Decrypt(string value)
        {
            var ret = "";

            // Null or empty input returns an empty string without attempting decryption.
            if (!string.IsNullOrEmpty(value))
            {
                var ms = new MemoryStream();
                try
                {
                    var cs = new CryptoStream(ms, CreateAlgorithm().CreateDecryptor(), CryptoStreamMode.Write);
                    var bytes = Convert.FromBase64String(value);
                    cs.Write(bytes, 0, bytes.Length);
                    cs.Close();
                    // Decodes as UTF-16, matching the Encoding.Unicode used in Encrypt.
                    ret = Encoding.Unicode.GetString(ms.ToArray());
                }
                catch (Exception)
                {
                    ms.Position = 0;
                }
            }

            return ret;
        }
    }
}
