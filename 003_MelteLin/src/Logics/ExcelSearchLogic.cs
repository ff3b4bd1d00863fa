/*
 * Finds literal text, and can replace it, in each file that EtkFileUtils.GetExcelFiles lists for
 * the chosen directory and file-name pattern. For each file, the code goes through every sheet and
 * runs the cell, sheet-name, shape, comment and header/footer searches in that order. Each search
 * returns nothing unless its area is in SearchAreas. A search records a hit when IsTextMatch
 * succeeds, and when IsReplace is set it rewrites the text in place with ReplaceText. The per-file
 * step then puts the file path on its hits and saves the workbook over the source file. Errors are
 * logged for each file separately, so one failing file does not stop the rest.
 */
using System.Text.RegularExpressions;
using MelteLin.Utils;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace MelteLin.Logics
{
    public class ExcelSearchLogic
    {
        private static readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 异步搜索
        /// </summary>
        /// <param name="searchOption"></param>
        /// <returns></returns>
        public static async Task<ExcelSearchResult> SearchTextAsync(ExcelSearchOption searchOption)
        {
            // Runs the synchronous search on a thread-pool thread so callers can await it. An
            // exception from listing the files reaches the caller through the returned task.
            return await Task.Run(() =>
            {
                return SearchText(searchOption);
            });
        }

        /// <summary>
        /// 搜索文件文字
        /// </summary>
        /// <param name="searchOption"></param>
        /// <returns>搜索结果</returns>
        public static ExcelSearchResult SearchText(ExcelSearchOption searchOption)
        {
            ExcelSearchResult result = new ExcelSearchResult();
            // 准备Excel文件
            var excelFiles = EtkFileUtils.GetExcelFiles(searchOption.SearchDirectory, searchOption.FileNamePattern, searchOption.ContainsSubDirectory, false);

            // Hits from all files are added to one list in the order the files were listed.
            foreach (var excelFile in excelFiles)
            {
                result.MatchAreas.AddRange(SearchText(excelFile, searchOption));
            }
            return result;
        }

        /// <summary>
        /// Opens one workbook and collects the hits from every sheet. When replacing, it saves the
        /// changed workbook over the same path. The finally block closes the workbook whether or
        /// not an error occurred.
        /// </summary>
        private static List<ExcelSearchAreaResult> SearchText(string excelFile, ExcelSearchOption searchOption)
        {
            List<ExcelSearchAreaResult> matchAreas = new List<ExcelSearchAreaResult>();

            IWorkbook? workBook = null;
            try
            {
                workBook = NPoiUtils.OpenExcelFileForRead(excelFile);
                var sheets = NPoiUtils.GetWorkSheets(workBook, null);
                foreach (var sheet in sheets)
                {
                    matchAreas.AddRange(SearchText(sheet, searchOption));
                }

                // The sheet-level searches leave WorkBook unset, so the path is filled in here for
                // every hit from this file.
                matchAreas.ForEach(m => m.WorkBook = excelFile);

                // The file is rewritten only when replacing and at least one hit was found. Files
                // without a match are not written to at all.
                if (searchOption.IsReplace && matchAreas.Any())
                {
                    // FileMode.Create truncates the existing file before NPOI writes the workbook,
                    // so the source file ends up holding exactly the edited workbook.
                    using (FileStream fileStream = new FileStream(excelFile, FileMode.Create))
                    {
                        workBook.Write(fileStream, false);
                    }
                }
            }
            catch (Exception error)
            {
                // Any error while opening, searching or writing is logged here. The method then
                // returns whatever hits were gathered before the error.
                logger.Error(error);
            }
            finally
            {
                if (workBook != null)
                {
                    workBook.Close();
                }
            }

            return matchAreas;
        }

        /// <summary>
        /// Order matters when replacing. SearchSheetName may rename the sheet, so cell hits keep
        /// the old sheet name, while hits from shapes, comments, header and footer carry the new
        /// one.
        /// </summary>
        private static List<ExcelSearchAreaResult> SearchText(ISheet sheet, ExcelSearchOption searchOption)
        {
            List<ExcelSearchAreaResult> matchAreas = new List<ExcelSearchAreaResult>();
            matchAreas.AddRange(SearchCells(sheet, searchOption));
            matchAreas.AddRange(SearchSheetName(sheet, searchOption));
            matchAreas.AddRange(SearchShapes(sheet, searchOption));
            matchAreas.AddRange(SearchComments(sheet, searchOption));
            matchAreas.AddRange(SearchHeaderFooter(sheet, searchOption));
            return matchAreas;
        }

        private static List<ExcelSearchAreaResult> SearchCells(ISheet sheet, ExcelSearchOption searchOption)
        {
            List<ExcelSearchAreaResult> matchAreas = new List<ExcelSearchAreaResult>();
            if (!searchOption.SearchAreas.Contains(ExcelArea.Cells))
            {
                return matchAreas;
            }

            var cells = NPoiUtils.GetAllCells(sheet);
            foreach (var cell in cells)
            {
                string cellValue = string.Empty;
                // Formula cells are searched and replaced in their formula text, not in their
                // calculated value; for example, searching "Sheet1" finds =Sheet1!A1. Other cells
                // are searched in the text that ToString produces.
                if (cell.CellType == CellType.Formula)
                {
                    cellValue = cell.CellFormula;
                }
                else
                {
                    cellValue = cell.ToString();
                }

                if (IsTextMatch(cellValue, searchOption))
                {
                    matchAreas.Add(new ExcelSearchAreaResult
                    {
                        SheetName = sheet.SheetName,
                        MatchArea = ExcelArea.Cells,
                        Address = cell.Address.ToString() ?? string.Empty,
                        FullText = cellValue
                    });

                    // Replacing keeps the cell's type where it can. Formula text goes back in as a
                    // formula. A date-formatted numeric cell stays a date if the new text parses
                    // as a DateTime. A plain numeric cell stays a number if the new text parses as
                    // a double; for example, 12.5 with "12" replaced by "13" becomes the number
                    // 13.5.
                    if (searchOption.IsReplace)
                    {
                        if (cell.CellType == CellType.Formula)
                        {
                            cell.SetCellFormula(ReplaceText(cellValue, searchOption));
                        }
                        // 数值和日期的替换结果仍是数值或日期时，保留单元格的类型
                        else if (cell.CellType == CellType.Numeric && DateUtil.IsCellDateFormatted(cell)
                            && DateTime.TryParse(ReplaceText(cellValue, searchOption), out DateTime date))
                        {
                            cell.SetCellValue(date);
                        }
                        else if (cell.CellType == CellType.Numeric && !DateUtil.IsCellDateFormatted(cell)
                            && double.TryParse(ReplaceText(cellValue, searchOption), out double number))
                        {
                            cell.SetCellValue(number);
                        }
                        else
                        {
                            // All other cells, and numeric cells whose new text no longer parses,
                            // are stored as string cells.
                            cell.SetCellValue(ReplaceText(cellValue, searchOption));
                        }
                    }
                }
            }
            return matchAreas;
        }

        // 搜索图形里的文字
        private static List<ExcelSearchAreaResult> SearchShapes(ISheet sheet, ExcelSearchOption searchOption)
        {
            List<ExcelSearchAreaResult> matchAreas = new List<ExcelSearchAreaResult>();
            if (!searchOption.SearchAreas.Contains(ExcelArea.Shapes))
            {
                return matchAreas;
            }

            var shapes = NPoiUtils.GetAllSimpleShapes(sheet);
            foreach (var shape in shapes)
            {
                string shapeText = shape.Text;
                if (IsTextMatch(shapeText, searchOption))
                {
                    // Shapes have no cell address, so Address is left empty.
                    matchAreas.Add(new ExcelSearchAreaResult
                    {
                        SheetName = sheet.SheetName,
                        MatchArea = ExcelArea.Shapes,
                        Address = string.Empty,
                        FullText = shapeText
                    });

                    if (searchOption.IsReplace)
                    {
                        // The shape's whole text is replaced with the rewritten string.
                        shape.SetText(ReplaceText(shapeText, searchOption));
                    }
                }
            }
            return matchAreas;
        }

        // 搜索页眉页脚
        private static List<ExcelSearchAreaResult> SearchHeaderFooter(ISheet sheet, ExcelSearchOption searchOption)
        {
            List<ExcelSearchAreaResult> matchAreas = new List<ExcelSearchAreaResult>();
            // The single HeaderAndFooter choice turns on both checks below. Each check adds at
            // most one hit per sheet.
            if (!searchOption.SearchAreas.Contains(ExcelArea.HeaderAndFooter))
            {
                return matchAreas;
            }
            // A header gives one hit even if several of its three sections match. FullText joins
            // Left, Center and Right with single spaces, for example "A B C".
            if (IsTextMatch(sheet.Header.Left, searchOption)
                || IsTextMatch(sheet.Header.Center, searchOption)
                || IsTextMatch(sheet.Header.Right, searchOption))
            {
                matchAreas.Add(new ExcelSearchAreaResult
                {
                    SheetName = sheet.SheetName,
                    MatchArea = ExcelArea.Header,
                    Address = string.Empty,
                    FullText = $"{sheet.Header.Left} {sheet.Header.Center} {sheet.Header.Right}"
                });

                // All three sections go through ReplaceText. A section that does not contain the
                // search text comes back unchanged.
                if (searchOption.IsReplace)
                {
                    sheet.Header.Left = ReplaceText(sheet.Header.Left, searchOption);
                    sheet.Header.Center = ReplaceText(sheet.Header.Center, searchOption);
                    sheet.Header.Right = ReplaceText(sheet.Header.Right, searchOption);
                }
            }
            // The footer is handled the same way as the header, as its own Footer hit.
            if (IsTextMatch(sheet.Footer.Left, searchOption)
                || IsTextMatch(sheet.Footer.Center, searchOption)
                || IsTextMatch(sheet.Footer.Right, searchOption))
            {
                matchAreas.Add(new ExcelSearchAreaResult
                {
                    SheetName = sheet.SheetName,
                    MatchArea = ExcelArea.Footer,
                    Address = string.Empty,
                    FullText = $"{sheet.Footer.Left} {sheet.Footer.Center} {sheet.Footer.Right}"
                });

                if (searchOption.IsReplace)
                {
                    sheet.Footer.Left = ReplaceText(sheet.Footer.Left, searchOption);
                    sheet.Footer.Center = ReplaceText(sheet.Footer.Center, searchOption);
                    sheet.Footer.Right = ReplaceText(sheet.Footer.Right, searchOption);
                }
            }

            return matchAreas;
        }

        // 搜索批注
        private static List<ExcelSearchAreaResult> SearchComments(ISheet sheet, ExcelSearchOption searchOption)
        {
            List<ExcelSearchAreaResult> matchAreas = new List<ExcelSearchAreaResult>();
            if (!searchOption.SearchAreas.Contains(ExcelArea.Comment))
            {
                return matchAreas;
            }

            // Each entry pairs a cell address (the key) with that cell's comment, so Address is
            // taken from the key.
            var comments = sheet.GetCellComments();
            foreach (var item in comments)
            {
                // Only the plain string of the comment's rich text is matched.
                string commentText = item.Value.String.String;
                if (IsTextMatch(commentText, searchOption))
                {
                    matchAreas.Add(new ExcelSearchAreaResult
                    {
                        SheetName = sheet.SheetName,
                        MatchArea = ExcelArea.Comment,
                        Address = item.Key.ToString() ?? string.Empty,
                        FullText = commentText
                    });

                    if (searchOption.IsReplace)
                    {
                        // A new rich text string is built through the workbook's creation helper,
                        // so the comment's original formatting runs are not kept.
                        item.Value.String = sheet.Workbook.GetCreationHelper().CreateRichTextString(ReplaceText(commentText, searchOption));
                    }
                }
            }
            return matchAreas;
        }

        private static List<ExcelSearchAreaResult> SearchSheetName(ISheet sheet, ExcelSearchOption searchOption)
        {
            List<ExcelSearchAreaResult> matchAreas = new List<ExcelSearchAreaResult>();
            if (!searchOption.SearchAreas.Contains(ExcelArea.SheetName))
            {
                return matchAreas;
            }

            if (IsTextMatch(sheet.SheetName, searchOption))
            {
                matchAreas.Add(new ExcelSearchAreaResult
                {
                    SheetName = sheet.SheetName,
                    MatchArea = ExcelArea.SheetName,
                    Address = "",
                    FullText = sheet.SheetName
                });

                if (searchOption.IsReplace)
                {
                    // The sheet is renamed through NPoiUtils.SetSheetName. Later searches on this
                    // sheet then see the new name.
                    NPoiUtils.SetSheetName(sheet, ReplaceText(sheet.SheetName, searchOption));
                }
            }
            return matchAreas;
        }

        /// <summary>
        /// 按与搜索相同的大小写规则替换文字
        /// </summary>
        private static string ReplaceText(string text, ExcelSearchOption searchOption)
        {
            // With IgnoreCase, CultureInvariant is added so that case matching does not depend on
            // the current culture.
            var options = searchOption.IgnoreCase ? RegexOptions.IgnoreCase | RegexOptions.CultureInvariant : RegexOptions.None;
            // Regex.Escape makes the search text literal, so "a.b" matches only "a.b" and not
            // "axb". Doubling "$" keeps the replacement literal, so "$1" is inserted as "$1" and
            // not read as a group reference.
            return Regex.Replace(text, Regex.Escape(searchOption.SearchText), searchOption.ReplaceText.Replace("$", "$$"), options);
        }

        private static bool IsTextMatch(string text, ExcelSearchOption searchOption)
        {
            // An ordinal comparison. An empty SearchText would match every text, which is why
            // Validate rejects it.
            var comparison = searchOption.IgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return text.Contains(searchOption.SearchText, comparison);
        }
    }
}
