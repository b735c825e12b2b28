/*
 * Two-way text encryption with TripleDES in ECB mode. The key string is hashed with MD5 into 16
 * bytes, which TripleDES uses as its key. The plaintext is encoded as UTF-16, and the ciphertext
 * is Base64 with '=' replaced by '*'; Decrypt undoes both steps in reverse. The one-argument
 * overloads use the static key set through Key, and every failure surfaces as a
 * CryptographicException.
 */
namespace CalneVio
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// SST Cryptographer Class.
    /// </summary>
    public class SSTCryptographer
    {
        /// <summary>
        /// The key atributte.
        /// </summary>
        private static string _key;

        /// <summary>
        /// Gets or sets the Key value.
        /// </summary>
        /// <value> The key value.</value>
        public static string Key
        {
            // Write-only. It must be set before the one-argument overloads are used; otherwise the
            // null key throws inside Encrypt or Decrypt.
            set
            {
                _key = value;
            }
        }

        /// <summary>
        /// Encrypt method.
        /// </summary>
        /// <param name="strToEncrypt"> To Encrypt.</param>
        /// <returns> something.</returns>
        public static string Encrypt(string strToEncrypt)
        {
            try
            {
                // The inner method already wraps its errors, so failures here arrive wrapped twice
                // with the same message.
                return Encrypt(strToEncrypt, _key);
            }
            catch (Exception ex)
            {
                throw new CryptographicException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Decrypt Mehod.
        /// </summary>
        /// <param name="strEncrypted"> To encrypt.</param>
        /// <returns> somthinh</returns>
        public static string Decrypt(string strEncrypted)
        {
            try
            {
                return Decrypt(strEncrypted, _key);
            }
            catch (Exception ex)
            {
                throw new CryptographicException(ex.Message, ex);
            }
        }

        /// <summary>
        /// UnoSecurity Encrypt method.
        /// </summary>
        /// <param name="strToEncrypt"> To Encrypt.</param>
        /// <param name="strKey">Key.</param>
        /// <returns> something.</returns>
        public static string Encrypt(string strToEncrypt, string strKey)
        {
            try
            {
                TripleDESCryptoServiceProvider objDESCrypto = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();
                string strEncrypted = string.Empty;
                byte[] byteHash, byteBuff;

                // Encoding.ASCII turns each non-ASCII character of the key into '?', so keys that
                // differ only in such characters give the same hash.
                byteHash = objHashMD5.ComputeHash(Encoding.ASCII.GetBytes(strKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                objDESCrypto.Mode = CipherMode.ECB;

                // UTF-16 gives 2 bytes per character: "abc" is 6 bytes, padded to one 8-byte
                // block, which is 12 Base64 characters ending in a single '='.
                byteBuff = Encoding.Unicode.GetBytes(strToEncrypt);
                strEncrypted = Convert.ToBase64String(objDESCrypto.CreateEncryptor().TransformFinalBlock(byteBuff, 0, byteBuff.Length));

                // The '*' must be turned back into '=' before decoding, as Decrypt does first.
                strEncrypted = strEncrypted.Replace("=", "*");

                strEncrypted = strEncrypted.Replace(" ", "+");

                return strEncrypted;
            }
            catch (Exception ex)
            {
                throw new CryptographicException("Wrong Input. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// UnoSecurity Decrypt method.
        /// </summary>
        /// <param name="strEncrypted"> To encrypt.</param>
        /// <param name="strKey">Key.</param>
        /// <returns> somthinh</returns>
        public static string Decrypt(string strEncrypted, string strKey)
        {
            try
            {
                strEncrypted = strEncrypted.Replace("*", "=");

                TripleDESCryptoServiceProvider objDESCrypto = new TripleDESCryptoServiceProvider();
                MD5CryptoServiceProvider objHashMD5 = new MD5CryptoServiceProvider();
                byte[] byteHash, byteBuff;

                byteHash = objHashMD5.ComputeHash(Encoding.ASCII.GetBytes(strKey));
                objHashMD5 = null;
                objDESCrypto.Key = byteHash;
                objDESCrypto.Mode = CipherMode.ECB;

                byteBuff = Convert.FromBase64String(strEncrypted);
                // A wrong key or altered text usually fails on padding here and is rethrown as
                // "Wrong Input." plus the inner message.
                string strDecrypted = Encoding.Unicode.GetString(objDESCrypto.CreateDecryptor().TransformFinalBlock(byteBuff, 0, byteBuff.Length));
                objDESCrypto = null;

                return strDecrypted;
            }
            catch (Exception ex)
            {
                throw new CryptographicException("Wrong Input. " + ex.Message, ex);
            }
        }
    }
}
