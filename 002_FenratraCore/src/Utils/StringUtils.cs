/*
 * Wildcard-to-regex matching and clamped left and right substring helpers.
 */
using System;
using System.Text.RegularExpressions;

namespace Fenratra.Core.Utils
{
    public static class StringUtils
    {
        public static string WildcardToRegex(string wildcardPattern, bool addBeginEnd = true)
        {
            // Escapes everything, then turns the escaped ? and * back into . and .*; with anchors,
            // "*.txt" becomes ^.*\.txt$.
            string regex = Regex.Escape(wildcardPattern).Replace(@"\?", ".").Replace(@"\*", ".*");
            if (addBeginEnd)
            {
                regex = "^" + regex + "$";
            }

            return regex;
        }
        public static bool IsMatchWildcard(string wildcardPattern, string value, RegexOptions regexOptions = RegexOptions.IgnoreCase, bool addBeginEnd = true)
        {
            // Without anchors the pattern may match anywhere in value; case is ignored by default.
            var regex = WildcardToRegex(wildcardPattern, addBeginEnd);
            return Regex.IsMatch(value, regex, regexOptions);
        }

        /// <summary>
        /// 左起取指定长度的字符串，长度超过时返回整个字符串，长度小于0时返回空字符串。
        /// </summary>
        public static string Left(this string str, int length)
        {
            // Left("abcdef", 3) is "abc".
            return str.Substring(0, Math.Max(0, Math.Min(length, str.Length)));
        }

        /// <summary>
        /// 右起取指定长度的字符串，长度超过时返回整个字符串。
        /// </summary>
        public static string Right(this string str, int length)
        {
            // Right("abcdef", 2) is "ef"; a length beyond the string returns all of it.
            return str.Substring(str.Length - Math.Min(length, str.Length));
        }
    }
}
