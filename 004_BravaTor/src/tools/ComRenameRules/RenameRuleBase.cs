/*
 * Base user control for one rename rule; it passes the rule's name, number and delete, move-up and
 * move-down callbacks through to the RuleHeadBar object. Until a subclass assigns RuleHeadBar,
 * those getters return null or 0 and their setters do nothing. Subclasses override RenameFile to
 * turn a file index and name (without extension) into a new name. They call DoRenameAllFiles to
 * run the batch-rename callback that the host supplies. Static helpers strip characters the file
 * system rejects and list the three insert positions.
 */
using ZendaDex.Com.MyWinform;
using ZendaDex.Com;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace BravaTor.tools.ComRenameRules
{
    public class RenameRuleBase : UserControl
    {
        /// <summary>
        /// 重命名规则头部对象
        /// </summary>
        protected RuleHeadBar RuleHeadBar { get; set; }

        /// <summary>
        /// 规则名称
        /// </summary>
        public string RuleName { get => RuleHeadBar?.RuleName; set { if (RuleHeadBar != null) RuleHeadBar.RuleName = value; } }

        /// <summary>
        /// 规则的序号
        /// </summary>
        public int RuleNo { get => RuleHeadBar?.RuleNo ?? 0; set { if (RuleHeadBar != null) RuleHeadBar.RuleNo = value; } }

        /// <summary>
        /// 删除规则事件
        /// </summary>
        public Action DeleteRule { get => RuleHeadBar?.DeleteRule; set { if (RuleHeadBar != null) RuleHeadBar.DeleteRule = value; } }

        /// <summary>
        /// 上移规则事件
        /// </summary>
        public Action MoveUp { get => RuleHeadBar?.MoveUp; set { if (RuleHeadBar != null) RuleHeadBar.MoveUp = value; } }

        /// <summary>
        /// 下移规则事件
        /// </summary>
        public Action MoveDown { get => RuleHeadBar?.MoveDown; set { if (RuleHeadBar != null) RuleHeadBar.MoveDown = value; } }

        /// <summary>
        /// 进行批量重命名事件
        /// </summary>
        public Action RenameAllFiles { get; set; } = null;

        public RenameRuleBase() : base() { }

        /// <summary>
        /// 进行具体的重命名规则,可以被子类重写
        /// </summary>
        /// <param name="fileName">原始的文件名（不包含扩展名）</param>
        /// <returns>重命名后的文件名称（不包含扩展名）</returns>
        public virtual string RenameFile(int fileIdx, string fileName)
        {
            // The base rule gives an empty name, so a subclass that does not override this yields
            // an empty result.
            return string.Empty;
        }

        protected void DoRenameAllFiles()
        {
            // Nothing happens if the host has not set a batch-rename callback.
            if (RenameAllFiles != null) RenameAllFiles();
        }

        /// <summary>
        /// 去除文件名称中无效字符
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string RemoveInvalidFileNameChars(string fileName)
        {
            var result = fileName;
            foreach (var c in System.IO.Path.GetInvalidFileNameChars())
            {
                // c + "" turns the char into a string, so every occurrence is removed; on Windows
                // "a:b?c" becomes "abc".
                result = result.Replace(c + "", "");
            }
            return result;
        }

        /// <summary>
        /// 文件名要增加的位置
        /// </summary>
        public static class FileNamePosition
        {
            /// <summary>
            /// 开头
            /// </summary>
            public const string 开头 = "开头";
            /// <summary>
            /// 末尾
            /// </summary>
            public const string 末尾 = "末尾";
            /// <summary>
            /// 自定义
            /// </summary>
            public const string 自定义 = "自定义";

            /// <summary>
            /// 获取所有的列表
            /// </summary>
            public static List<string> All
            {
                get
                {
                    // A new list is built on each call, so callers can change it without touching
                    // the constants; the order is start, end, custom.
                    return new List<string> { 开头, 末尾, 自定义 };
                }
            }
        }
    }
}
