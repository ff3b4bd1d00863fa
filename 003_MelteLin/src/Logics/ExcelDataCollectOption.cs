/*
 * Holds the settings for collecting cell values from a set of Excel files: a source directory, a
 * file-name pattern, whether subfolders are included, and one or more rules that each name a
 * sheet, a cell address and the title of the result column. Validate turns each missing setting
 * into a message for the user.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelteLin.Logics
{
    public class ExcelDataCollectOption
    {
        public string CollectFromDirectory { get; set; } = string.Empty;
        public string FileNamePattern { get; set; } = string.Empty;
        public bool ContainsSubDirectory { get; set; } = true;

        public List<CellDataCollectSetting> CellDataCollectSettings { get; set; } = new();

        /// <summary>
        /// Messages are produced lazily as the caller enumerates, and an empty result means the
        /// option is complete. Each rule is checked on its own, so two rules that both lack a sheet
        /// name yield that message twice.
        /// </summary>
        public IEnumerable<string> Validate()
        {
            if (string.IsNullOrEmpty(CollectFromDirectory))
            {
                yield return "请选择源文件目录。";
            }
            if (string.IsNullOrEmpty(FileNamePattern))
            {
                yield return "请输入文件名格式。";
            }
            if (!CellDataCollectSettings.Any())
            {
                yield return "请设置数据收集规则。";
            }
            foreach(var cellSett in CellDataCollectSettings)
            {
                if(string.IsNullOrEmpty(cellSett.SheetName))
                {
                    yield return "请输入工作表名称。";
                }
                if(string.IsNullOrEmpty(cellSett.CellAddress))
                {
                    yield return "请输入单元格位置。";
                }
                if(string.IsNullOrEmpty(cellSett.ColumnTitle))
                {
                    yield return "请输入收集结果列标题。";
                }
            }

        }
    }

    public class CellDataCollectSetting
    {
        public string SheetName { get; set; } = string.Empty;
        public string CellAddress { get; set; } = string.Empty;
        public string ColumnTitle { get; set; } = string.Empty;
    }


}
