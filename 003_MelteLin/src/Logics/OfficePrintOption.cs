/*
 * Holds the settings for a print or PDF run and checks them before use. Validate yields one
 * message for each missing required value, so an empty sequence means every check passed.
 * PdfSaveToDirectory is required only for PDF output, and PrintCount and PrintSheetName are not
 * checked at all.
 */
using System.Collections.Generic;

namespace MelteLin.Logics {
    public class OfficePrintOption {
        /// <summary>
        /// 源文件所在的目录
        /// </summary>
        public string SourceFilesDirectory { get; set; } = string.Empty;

        /// <summary>
        /// 文件名格式
        /// </summary>
        public string FileNamePattern { get; set; } = string.Empty;

        /// <summary>
        /// 包含子目录
        /// </summary>
        public bool ContainsSubDirectory { get; set; } = true;

        /// <summary>
        /// 打印类型
        /// </summary>
        public PrintType PrintType { get; set; }

        /// <summary>
        /// pdf保存目录
        /// </summary>
        public string PdfSaveToDirectory { get; set; } = string.Empty;

        /// <summary>
        /// 打印的工作表名称
        /// </summary>
        public string PrintSheetName { get; set; } = string.Empty;

        /// <summary>
        /// 打印的份数
        /// </summary>
        public int PrintCount { get; set; } = 1;


        /// <summary>
        /// As an iterator, nothing is checked until the result is enumerated.
        /// </summary>
        public IEnumerable<string> Validate() {
            if (string.IsNullOrEmpty(SourceFilesDirectory)) {
                yield return "请选择源文件目录。";
            }
            if (string.IsNullOrEmpty(FileNamePattern)) {
                yield return "请输入文件名格式。";
            }
            if (PrintType == PrintType.Pdf && string.IsNullOrEmpty(PdfSaveToDirectory)) {
                yield return "请选择PDF文件保存目录。";
            }
        }
    }
}
