/*
 * Holds a single search hit: the workbook path, the sheet, the kind of area, the address and the
 * whole matched text. DisplayMatchArea turns the area kind into a Chinese label.
 */
using MelteLin.Utils;

namespace MelteLin.Logics
{
    public class ExcelSearchAreaResult
    {
        /// <summary>
        /// WorkBook Name
        /// </summary>
        public string WorkBook { get; set; }

        /// <summary>
        /// Sheet Name
        /// </summary>
        public string SheetName { get; set; }

        /// <summary>
        /// Search Area
        /// </summary>
        public ExcelArea MatchArea { get; set; }

        // 对应的中文
        public string DisplayMatchArea
        {
            get
            {
                switch (MatchArea)
                {
                    case ExcelArea.Cells:
                        return "单元格";
                    case ExcelArea.Header:
                        return "页眉";
                    case ExcelArea.Footer:
                        return "页脚";
                    case ExcelArea.Comment:
                        return "批注";
                    case ExcelArea.SheetName:
                        return "工作表名称";
                    case ExcelArea.Shapes:
                        return "图形";
                    // Any other area, such as HeaderAndFooter, gets an empty label. The search
                    // logic uses HeaderAndFooter only to choose which areas to search, and tags
                    // each hit as Header or Footer.
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Match Address
        /// </summary>
        public string Address { get; set; }


        /// <summary>
        /// 匹配的全部文本
        /// </summary>
        public string FullText { get; set; }
    }
}
