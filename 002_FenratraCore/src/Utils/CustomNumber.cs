using System;

namespace Fenratra.Core.Utils
{
    public class CustomNumber
    {
        private static readonly CustomNumber _default = new();
        public static CustomNumber Default { get => _default; }

        public static CustomNumber Create(string baseChar)
        {
            return new CustomNumber(baseChar);
        }

        private string _baseChar = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        private CustomNumber() { }
        private CustomNumber(string baseChar)
        {
            this._baseChar = baseChar;
        }

        /// <summary>
        /// Takes remainders and prepends digits; in base 34, 35 gives "11". Zero or negative input
        /// yields an empty string.
        /// </summary>
        public string Parse(long data)
        {
            string result = string.Empty;
            while (data > 0)
            {
                var order = data % _baseChar.Length;
                result = $"{_baseChar[(int)order]}{result}";
                data = data / _baseChar.Length;
            }
            return result;
        }
        public long ToLong(string strNo)
        {
            long result = 0;
            for (var i = 0; i < strNo.Length; i++)
            {
                // Sums each character's alphabet index times the base raised to its position from
                // the right; "11" gives 1*34 + 1 = 35.
                result += _baseChar.IndexOf(strNo[i]) * (long)Math.Pow(_baseChar.Length, strNo.Length - i - 1);
            }
            return result;
        }
    }
}
