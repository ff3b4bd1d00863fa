/*
 * Inserts one string into another as an InsertStringOption describes. The placement rules are
 * tried in a fixed order: start or end by the category text, then an index counted from either
 * side, then after the first match of one marker, then before the first match of another. If no
 * rule applies, the original string is returned unchanged.
 */
using System;
using System.Windows.Forms;

namespace BravaTor.Utils
{
    public static class StringUtils
    {
        /// <summary>
        /// 往字符串中插入字符串
        /// </summary>
        public static string InsertString(InsertStringOption option)
        {
            string originalString = option.OriginalString;
            // The category is compared by exact equality, so a null or other value falls through
            // to the flag-based rules.
            if (option.InsertPositionCtgr == "开头")
            {
                // String concatenation treats a null original string as empty, but the branches
                // below call methods on it and would throw.
                return option.InsertString + originalString;
            }
            else if (option.InsertPositionCtgr == "末尾")
            {
                return originalString + option.InsertString;
            }
            //从位置插入
            else if (option.InsertByIndex)
            {
                //从右往左插入
                if (option.RightToLeft)
                {
                    //计算插入位置，从右往左
                    int newInsertIndex = originalString.Length - option.InsertIndex;
                    //处理负数
                    newInsertIndex = newInsertIndex < 0 ? 0 : newInsertIndex;
                    // Example: for "abcdef" with InsertIndex 2, 6 - 2 = 4, so the result is "abcd"
                    // + insert + "ef". An index greater than the length is clamped to 0, which
                    // inserts at the start. A negative index gives a position past the end, and
                    // Insert throws.
                    return originalString.Insert(newInsertIndex, option.InsertString);
                }
                //从左往右插入
                else
                {
                    //计算插入位置，从左往右
                    int newInsertIndex = option.InsertIndex;
                    //处理超出下标
                    newInsertIndex = newInsertIndex > originalString.Length ? originalString.Length : newInsertIndex;
                    // Example: for "abc" with InsertIndex 5, the index is clamped to 3, so the
                    // text is appended. A negative index is not clamped, and Insert throws.
                    return originalString.Insert(newInsertIndex, option.InsertString);
                }
            }
            //从字符串后插入
            else if (option.InsertByAfterString && !string.IsNullOrEmpty(option.AfterString))
            {
                //如果字符串中包含了需要的字符串，则从下一个位置插入
                int afterStringIndex = originalString.IndexOf(option.AfterString);
                //找到了
                if (afterStringIndex != -1)
                {
                    // Only the first occurrence counts. Example: for "a-b-c" after "-", the
                    // position is 1 + 1 = 2, giving "a-" + insert + "b-c".
                    return originalString.Insert(afterStringIndex + option.AfterString.Length, option.InsertString);
                }
            }
            //从字符串前插入
            if (option.InsertByBeforeString && !string.IsNullOrEmpty(option.BeforeString))
            {
                //如果字符串中包含了需要的字符串，则从前一个位置插入
                int beforeStringIndex = originalString.IndexOf(option.BeforeString);
                //找到了
                if (beforeStringIndex != -1)
                {
                    // This check is a separate if, not part of the else-if chain, so it is also
                    // reached when the after-marker is enabled but not found.
                    return originalString.Insert(beforeStringIndex, option.InsertString);
                }
            }
            // This is reached when no rule is selected or when the chosen marker does not occur in
            // the string.
            return originalString;
        }

        /// <summary>
        /// 插入字符串的所有选项
        /// </summary>
        public class InsertStringOption
        {
            /// <summary>
            /// 原始字符串
            /// </summary>
            public string OriginalString { get; set; }

            /// <summary>
            /// 需要插入的字符串
            /// </summary>
            public string InsertString { get; set; }

            /// <summary>
            /// 添加位置
            /// </summary>
            public string InsertPositionCtgr { get; set; }

            /// <summary>
            /// 按位置插入
            /// </summary>
            public bool InsertByIndex { get; set; }

            /// <summary>
            /// 插入位置
            /// </summary>
            public int InsertIndex { get; set; }

            /// <summary>
            /// 是否从右往左插入
            /// </summary>
            public bool RightToLeft { get; set; }

            /// <summary>
            /// 按此字符后插入
            /// </summary>
            public bool InsertByAfterString { get; set; }

            /// <summary>
            /// 按此字符后插入
            /// </summary>
            public string AfterString { get; set; }

            /// <summary>
            /// 按此字符前插入
            /// </summary>
            public bool InsertByBeforeString { get; set; }

            /// <summary>
            /// 按此字符前插入
            /// </summary>
            public string BeforeString { get; set; }
        }
    }
}
