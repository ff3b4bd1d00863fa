/*
 * Holds the settings for one search-and-replace run: the directory and file pattern to scan, the
 * text and case rule, the areas to search and the replacement text. Validate reports which
 * required fields are missing.
 */
using System.Text.Json.Serialization;
using MelteLin.Utils;
using NPOI.Util;

namespace MelteLin.Logics
{
    public class ExcelSearchOption
    {
        public string SearchText { get; set; } = string.Empty;

        public string SearchDirectory { get; set; }

        public bool ContainsSubDirectory { get; set; } = true;

        public string FileNamePattern { get; set; }

        /// <summary>
        /// 是否替换
        /// </summary>
        [JsonIgnore]
        public bool IsReplace { get; set; }

        /// <summary>
        /// 是否忽略大小写
        /// </summary>
        public bool IgnoreCase { get; set; } = true;

        /// <summary>
        /// If this list is empty, every area search returns no hits.
        /// </summary>
        public List<ExcelArea> SearchAreas { get; set; } = new List<ExcelArea>();

        public string ReplaceText { get; set; }


        /// <summary>
        /// Yields one Chinese message for each missing field. An empty sequence means the
        /// directory, the file pattern and the search text are all set.
        /// </summary>
        public IEnumerable<string> Validate()
        {
            if (string.IsNullOrEmpty(SearchDirectory))
            {
                yield return "请选择搜索目录。";
            }
            if (string.IsNullOrEmpty(FileNamePattern))
            {
                yield return "请输入匹配文件名。";
            }
            if (string.IsNullOrEmpty(SearchText))
            {
                yield return "请输入搜索文字。";
            }
        }
    }
}
