/*
 * Random passwords drawn uniformly from a 56-character set without I, O, l, o, 0 and 1.
 */
using System.Security.Cryptography;
using System.Text;

namespace Fenratra.Core.Utils
{
    public static class PasswordUtils
    {
        private const string PasswordChars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnpqrstuvwxyz23456789";

        /// <summary>
        /// 生成指定长度的随机密码，字符取自 RandomNumberGenerator。
        /// </summary>
        public static string GeneratePassword(int length = 8)
        {
            StringBuilder builder = new();
            for (var i = 0; i < length; i++)
            {
                // GetInt32's upper bound is exclusive, so every index 0..55 is reachable; a length
                // of 0 or less gives an empty string.
                builder.Append(PasswordChars[RandomNumberGenerator.GetInt32(PasswordChars.Length)]);
            }
            return builder.ToString();
        }
    }
}
