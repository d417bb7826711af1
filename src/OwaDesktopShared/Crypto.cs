using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Sellalin.OwaDesktopShared
{
    /// <summary>
    /// AES encryption of text with a key derived from a shared secret.
    /// </summary>
    public static class Crypto
    {
        #region Private Constants

        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("Sellalin.OwaDesktopShared");
        private const int KeySize = 32;
        private const int IVSize = 16;
        private const int MacSize = 32;

        #endregion

        #region Public Methods

        /// <summary>
        /// Encrypt a text with AES. The result is Base64 of a fresh random IV, the cipher text and
        /// an HMAC-SHA256 of both.
        /// </summary>
        /// <param name="plainText">Text to encrypt.</param>
        /// <param name="sharedSecret">Secret that DecryptStringAES must be given too.</param>
        /// <returns>The encrypted text, or null for an empty text or secret.</returns>
        public static string EncryptStringAES(string plainText, string sharedSecret)
        {
            if (string.IsNullOrEmpty(plainText) || string.IsNullOrEmpty(sharedSecret))
            {
                return null;
            }

            using (Aes aes = Aes.Create())
            {
                byte[] macKey;
                aes.Key = DeriveKeys(sharedSecret, out macKey);
                aes.GenerateIV();

                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(plain, 0, plain.Length);
                        cs.FlushFinalBlock();

                        using (HMACSHA256 hmac = new HMACSHA256(macKey))
                        {
                            byte[] mac = hmac.ComputeHash(ms.GetBuffer(), 0, (int)ms.Length);
                            ms.Write(mac, 0, mac.Length);
                        }

                        return Convert.ToBase64String(ms.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Decrypt a text made by EncryptStringAES with the same secret.
        /// </summary>
        /// <param name="cipherText">Text from EncryptStringAES.</param>
        /// <param name="sharedSecret">Secret the text was encrypted with.</param>
        /// <returns>The original text, or null where the text was not made with this secret.</returns>
        public static string DecryptStringAES(string cipherText, string sharedSecret)
        {
            if (string.IsNullOrEmpty(cipherText) || string.IsNullOrEmpty(sharedSecret))
            {
                return null;
            }

            try
            {
                byte[] data = Convert.FromBase64String(cipherText);
                int cipherLength = data.Length - IVSize - MacSize;
                if (cipherLength < IVSize)
                {
                    return null;
                }

                using (Aes aes = Aes.Create())
                {
                    byte[] macKey;
                    aes.Key = DeriveKeys(sharedSecret, out macKey);

                    using (HMACSHA256 hmac = new HMACSHA256(macKey))
                    {
                        byte[] mac = hmac.ComputeHash(data, 0, IVSize + cipherLength);
                        int diff = 0;
                        for (int i = 0; i < MacSize; i++)
                        {
                            diff |= mac[i] ^ data[IVSize + cipherLength + i];
                        }
                        if (diff != 0)
                        {
                            return null;
                        }
                    }

                    byte[] iv = new byte[IVSize];
                    Array.Copy(data, iv, IVSize);
                    aes.IV = iv;

                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    {
                        byte[] plain = decryptor.TransformFinalBlock(data, IVSize, cipherLength);
                        return Encoding.UTF8.GetString(plain);
                    }
                }
            }
            catch (FormatException)
            {
                return null;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Derive the AES key and the HMAC key from the shared secret.
        /// </summary>
        private static byte[] DeriveKeys(string sharedSecret, out byte[] macKey)
        {
            using (Rfc2898DeriveBytes pbkdf = new Rfc2898DeriveBytes(sharedSecret, Salt))
            {
                byte[] aesKey = pbkdf.GetBytes(KeySize);
                macKey = pbkdf.GetBytes(MacSize);
                return aesKey;
            }
        }

        #endregion
    }
}
