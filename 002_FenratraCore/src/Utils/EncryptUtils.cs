/*
 * Hashes the UTF-8 bytes of a string with SHA-256 and returns 64 uppercase hex characters; null or
 * empty input returns an empty string instead of a hash.
 */
using System.Security.Cryptography;
using System.Text;

namespace Fenratra.Core.Utils
{
    public static class EncryptUtils
    {
        public static string Sha256(this string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(str);
                using SHA256 hash = SHA256.Create();
                byte[] hashBytes = hash.ComputeHash(bytes);

                StringBuilder builder = new();

                foreach (byte b in hashBytes)
                {
                    builder.Append(b.ToString("X2"));
                }

                return builder.ToString();
            }

            return string.Empty;
        }
    }
}
