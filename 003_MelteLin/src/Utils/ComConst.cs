/*
 * Holds shared constants: the wildcard text, and the text-file encodings offered by name, kept as
 * an ordered list of pairs so the display order stays fixed.
 */
using System.Text;

namespace MelteLin.Utils
{
    /// <summary>
    /// The GetEncoding calls run when the class is first used; on .NET Core and later they need the
    /// code-page encodings to be available to the runtime.
    /// </summary>
    public static class ComConst
    {
        /// <summary>
        /// 通配符
        /// </summary>
        public const string All = "*";

        /// <summary>
        /// 文本文件编码集合
        /// </summary>
        public static readonly IReadOnlyList<KeyValuePair<string, Encoding>> TextFileEncodings
            = new List<KeyValuePair<string, Encoding>>()
            {
                new KeyValuePair<string, Encoding>("ANSI", Encoding.Default),
                new KeyValuePair<string, Encoding>("UTF8", Encoding.UTF8),
                new KeyValuePair<string, Encoding>("GB2312(简体中文)", Encoding.GetEncoding("GB2312")),
                new KeyValuePair<string, Encoding>("Big5(繁体中文)", Encoding.GetEncoding("Big5")),
                new KeyValuePair<string, Encoding>("Shift-JIS(日文)", Encoding.GetEncoding("Shift-JIS"))
            };
    }
}
