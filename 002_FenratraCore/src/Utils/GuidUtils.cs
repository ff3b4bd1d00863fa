/*
 * Returns 16 lowercase hex digits derived from a new GUID's bytes and the tick count, or four
 * groups of four joined by split.
 */
using System;

namespace Fenratra.Core.Utils
{
    public static class GuidUtils
    {
        public static string NewShortString(string? split = null)
        {
            long i = 1;
            foreach (var b in Guid.NewGuid().ToByteArray())
            {
                i *= b + 1;
            }
            // x16 always yields exactly 16 digits, even for negatives, so the four-character
            // substrings below always fit.
            string result = string.Format("{0:x16}", i - DateTime.Now.Ticks);
            if (!string.IsNullOrEmpty(split))
            {
                return $"{result.Substring(0, 4)}{split}{result.Substring(4, 4)}{split}{result.Substring(8, 4)}{split}{result.Substring(12, 4)}";
            }
            else
            {
                return result;
            }
        }
    }
}
