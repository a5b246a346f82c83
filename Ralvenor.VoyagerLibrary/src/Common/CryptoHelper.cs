using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Ralvenor.VoyagerLibrary.Common
{
    /// <summary>
    /// Reversible encryption of stored secrets (AES, key derived from a fixed application phrase,
    /// random IV in front of the cipher text, Base64 encoded). It keeps secrets out of plain sight
    /// in settings; it is not a protection against someone holding this library.
    /// </summary>
    public static partial class CryptoHelper
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("Ralvenor.VoyagerLibrary");
        private const string Phrase = "Ralvenor.VoyagerLibrary.Common.CryptoHelper";

        /// <summary>
        /// Null and empty text are returned as they are.
        /// </summary>
        public static string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText))
                return plainText;

            using (Aes aes = createAes())
            {
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        crypto.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        /// <summary>
        /// Throws FormatException or CryptographicException for text that Encrypt did not make.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
                return cipherText;

            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = createAes())
            {
                int ivLength = aes.BlockSize / 8;
                if (data.Length < 2 * ivLength || data.Length % ivLength != 0)
                    throw new CryptographicException("Not an encrypted text.");

                var iv = new byte[ivLength];
                Array.Copy(data, iv, ivLength);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, ivLength, data.Length - ivLength);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes createAes()
        {
            Aes aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(Phrase, Salt, 1000))
            {
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }
    }
}
