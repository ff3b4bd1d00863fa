/*
 * Produces random numeric codes with a cryptographic generator; a one-time code pairs a
 * three-digit key with a four-digit code.
 */
using System;
using System.Security.Cryptography;

namespace Fenratra.Core.Utils
{
    public static class CodeUtils
    {
        public static int Random(int length)
        {
            int minValue = 1;
            for (int i = 1; i < length; i++)
            {
                minValue *= 10;
            }
            // The range is 10^(length-1) to 10^length - 1 because the upper bound is exclusive;
            // length 3 gives 100..999, and length 1 or less gives 1..9.
            int maxValue = minValue * 10;

            return RandomNumberGenerator.GetInt32(minValue, maxValue);
        }
        public static OnetimeCode OnetimeCode() => new() { Key = Random(3).ToString(), Code = Random(4).ToString() };
    }

    public class OnetimeCode
    {
        public string Key { get; set; }
        [System.ComponentModel.DisplayName("验证码")]
        public string Code { get; set; }

        public override string ToString()
        {
            return Key + "-" + Code;
        }
    }
}
