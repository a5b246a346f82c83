using System;
using System.Security.Cryptography;
using Ralvenor.VoyagerLibrary.Common;

namespace Ralvenor.VoyagerLibrary.Tools
{
    public static partial class PasswordHelper
    {
        /// <summary>
        /// Decrypts a password stored with <see cref="CryptoHelper.Encrypt"/>. Null and empty are
        /// returned as they are, and text that is not encrypted (an older plain setting) is
        /// returned unchanged.
        /// </summary>
        public static string SafeDecryptPassword(string encodedPassword)
        {
            if (string.IsNullOrEmpty(encodedPassword))
                return encodedPassword;

            try
            {
                return CryptoHelper.Decrypt(encodedPassword);
            }
            catch (FormatException)
            {
                return encodedPassword;
            }
            catch (CryptographicException)
            {
                return encodedPassword;
            }
        }
    }
}
