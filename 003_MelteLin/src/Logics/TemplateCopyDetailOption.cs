/*
 * Describes one copy rule: which template sheet is read, which target sheets are written, and
 * which area and content are copied. Validate yields a message for each missing required setting.
 */
using MelteLin.Utils;
using System.Collections.Generic;

namespace MelteLin.Logics {
    public class TemplateCopyDetailOption {
        /// <summary>
        /// 源工作表名称
        /// </summary>
        public string TemplateSheetName { get; set; }
        /// <summary>
        /// 目的工作表名称
        /// </summary>
        public string DesSheetName { get; set; }
        /// <summary>
        /// 目标区域
        /// </summary>
        public ExcelArea ExcelArea { get; set; }
        /// <summary>
        /// 复制范围地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 复制内容
        /// </summary>
        public ExcelCopyContent? CopyContent { get; set; }

        /// <summary>
        /// Each read builds a new dictionary, so a caller may change it without affecting later
        /// reads.
        /// </summary>
        public static Dictionary<CellDataCtgr, string> CellDataCtgrs => new Dictionary<CellDataCtgr, string>() {
            { CellDataCtgr.Text, "文字值" },
            { CellDataCtgr.FormularCalculateResult, "公式计算结果" },
            { CellDataCtgr.Formular, "计算公式" },
        };

        public static Dictionary<CellDataCtgr, string> CellDataCtgrsWithoutFormular => new Dictionary<CellDataCtgr, string>() {
            { CellDataCtgr.Text, "文字值" },
            { CellDataCtgr.FormularCalculateResult, "公式计算结果" },
        };

        public IEnumerable<string> Validate() {
            if (string.IsNullOrEmpty(TemplateSheetName)) {
                yield return "请输入工作表名称。";
            }
            // An address is required for every area except SheetName; Cells copying parses it as a
            // range such as A1:C3.
            if (string.IsNullOrEmpty(Address) && ExcelArea != ExcelArea.SheetName) {
                yield return "请输入位置。";
            }
            // CopyContent is nullable. An unset choice stays null and produces this message
            // instead of reading as DataOnly, the enum's zero value.
            if (CopyContent==null) {
                yield return "请选择复制内容。";
            }
        }
    }
}
