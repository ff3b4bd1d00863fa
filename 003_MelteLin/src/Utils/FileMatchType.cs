/*
 * Lists the ways a file name can be matched. Each constant is a Chinese display label, so the text
 * itself identifies the match type.
 */
namespace MelteLin.Utils
{
    /// <summary>
    /// 文件匹配类型
    /// </summary>
    public static class FileMatchType
    {
        /// <summary>
        /// 使用通配符匹配
        /// </summary>
        public const string UseWildcard = "使用通配符(?*)匹配";
        /// <summary>
        /// 包含文字匹配
        /// </summary>
        public const string ContainString = "包含指定文字";
        /// <summary>
        /// 以指定文字开头匹配
        /// </summary>
        public const string StartWithString = "以指定文字开头";
        /// <summary>
        /// 以指定文字结尾匹配
        /// </summary>
        public const string EndWithString = "以指定文字结尾";

        /// <summary>
        /// 文件匹配类型列表
        /// </summary>
        public static List<string> All
        {
            // Builds a new list on every read, so callers may change it freely. The order puts the
            // contains option first and the wildcard option last, unlike the declaration order.
            get
            {
                return new List<string>()
                {
                    ContainString,
                    StartWithString,
                    EndWithString,
                    UseWildcard
                };
            }
        }
    }
}
