/*
 * Combines the files that GetExcelFiles lists under a directory into one new .xlsx workbook, saved
 * under a name derived from that directory's full path. Every sheet of each Excel file is copied
 * in as its own sheet. Each CSV file becomes one sheet named after the file. When a name is
 * already taken, GetSheetName either appends the rows below the existing sheet or picks a free
 * numbered name, depending on MergeSheetContentWithSameName.
 */
using System.Text;
using MelteLin.Utils;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.Streaming;
using NPOI.XSSF.UserModel;

namespace MelteLin.Logics
{
    /// <summary>
    /// 合并文件
    /// </summary>
    public class FileMergeLogic
    {
        static readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// 执行合并，异步
        /// </summary>
        /// <param name="option">合并选项</param>
        /// <returns>返回生成后的文件名</returns>
        public static async Task<string> MergeFileAsync(FileMergeOption option)
        {
            return await Task.Run(() =>
            {
                return MergeFile(option);
            });
        }

        /// <summary>
        /// 执行合并
        /// </summary>
        /// <param name="option">合并选项</param>
        /// <returns>返回生成后的文件名</returns>
        public static string MergeFile(FileMergeOption option)
        {
            try
            {
                var excelFiles = EtkFileUtils.GetExcelFiles(option.ExcelFilesDirectory, option.FileNamePattern, option.ContainsSubDirectory, true);
                IWorkbook mergeWorkbook = NPoiUtils.NewWorkbook();
                foreach (var mFile in excelFiles)
                {
                    logger.Info("开始合并：" + mFile);
                    // Any listed file that ExcelUtils does not recognize as Excel is read as CSV.
                    if (ExcelUtils.IsExcelFile(mFile))
                    {
                        MergeExcelFile(mergeWorkbook, mFile, option.MergeSheetContentWithSameName);
                    }
                    else
                    {
                        MergeCsvFile(mergeWorkbook, mFile, option.CsvEncoding, option.MergeSheetContentWithSameName);
                    }
                    logger.Info("合并成功。");
                }

                // The output takes its name from the full path of the source folder plus a time
                // stamp. For example, folder "D:\in" gives "D:\in_yyyy-MM-dd.HHmmss.xlsx", filled
                // in with the current time.
                string newFileName = Path.GetFullPath(option.ExcelFilesDirectory);
                newFileName = newFileName + "_" + DateTime.Now.ToString("yyyy-MM-dd.HHmmss") + ".xlsx";
                NPoiUtils.Save(mergeWorkbook, newFileName);
                mergeWorkbook.Close();
                logger.Info("合并后文件：" + newFileName);
                return newFileName;
            }
            catch (Exception error)
            {
                logger.Info("合并失败：" + error.Message);
                logger.Error(error);
                // On any error, the failure is logged and null is returned instead of a file name.
                return null;
            }
        }



        private static void MergeExcelFile(IWorkbook mergeWorkbook, string mFile, bool mergeSheetContentWithSameName)
        {
            var tempWorkBook = NPoiUtils.OpenExcelFileForRead(mFile);
            var sheets = NPoiUtils.GetWorkSheets(tempWorkBook, null);
            foreach (var sheet in sheets)
            {
                var targetSheetName = GetSheetName(mergeWorkbook, sheet.SheetName, mergeSheetContentWithSameName);
                if (targetSheetName.IsMergeToExistingSheet)
                {
                    // 将sheet数据合并到名称相同的工作表里
                    var existingSheet = mergeWorkbook.GetSheet(targetSheetName.mergeNameSheetName);
                    // Copied rows start one row below the existing sheet's current last row.
                    int offset = existingSheet.LastRowNum;
                    IRow newRow = existingSheet.CreateRow(offset + 1);
                    ICell targetCell = newRow.CreateCell(0);
                    // Converts the 0-based row indexes to 1-based A1 notation and covers columns A
                    // to ZZ; for example, rows 0 to 9 give "A1:ZZ10".
                    string range = $"A{sheet.FirstRowNum + 1}:ZZ{sheet.LastRowNum + 1}";
                    NPoiUtils.CopyRange(sheet, CellRangeAddress.ValueOf(range), existingSheet, targetCell);
                }
                else
                {
                    // sheet不重名的直接复制
                    sheet.CopyTo(mergeWorkbook, targetSheetName.mergeNameSheetName, true, true);
                    // Only copied sheets are logged with their target name. Appended sheets are
                    // not logged here.
                    logger.Info("工作表：" + sheet.SheetName + " -> " + targetSheetName.mergeNameSheetName);
                }
            }
            // Each source workbook is closed once all of its sheets have been handled.
            tempWorkBook.Close();
        }

        /// <summary>
        /// Returns the sheet name to use and whether to append to an existing sheet. An unused name
        /// always comes back unchanged with false.
        /// </summary>
        private static (string mergeNameSheetName, bool IsMergeToExistingSheet) GetSheetName(IWorkbook mergeWorkbook, string sheetName, bool mergeSheetContentWithSameName)
        {
            // 获取sheet名称
            string mergeNameSheetName = sheetName;
            var existingSheet = mergeWorkbook.GetSheet(mergeNameSheetName);
            // 判断名称是否已经存在
            if (existingSheet != null)
            {
                // 名称相同的工作表合并
                if (!mergeSheetContentWithSameName)
                {
                    // 名称相同的处理方式1：找个新的名字unusedSheetName
                    int i = 0;
                    // Tries numbered suffixes from _1 upward until the name is free. For example,
                    // "Data" with both "Data" and "Data_1" taken gives "Data_2".
                    while (existingSheet != null)
                    {
                        i++;
                        mergeNameSheetName = $"{sheetName}_{i}";
                        existingSheet = mergeWorkbook.GetSheet(mergeNameSheetName);
                    }
                    return (mergeNameSheetName, false);
                }
                else
                {
                    // 名称相同的处理方式2：添加到已存在的工作表上
                    return (sheetName, true);
                }
            }

            // 不同名的工作表直接复制
            return (mergeNameSheetName, false);
        }

        private static void MergeCsvFile(IWorkbook mergeWorkbook, string mFile, Encoding csvEncoding, bool mergeSheetContentWithSameName)
        {
            var csvRows = CsvUtils.ReadCsvFile(mFile, csvEncoding);
            // The CSV sheet takes the file name without its extension, for example "sales.csv"
            // gives "sales".
            string mergeNameSheetName = Path.GetFileNameWithoutExtension(mFile);
            var targetSheetName = GetSheetName(mergeWorkbook, mergeNameSheetName, mergeSheetContentWithSameName);
            ISheet? tempSheet = null;
            int offset = 0;
            // 是否合并到已有的工作表上
            if (targetSheetName.IsMergeToExistingSheet)
            {
                tempSheet = mergeWorkbook.GetSheet(targetSheetName.mergeNameSheetName);
                // When appending, the CSV rows start just below the sheet's last row.
                offset = tempSheet.LastRowNum + 1;
            }
            else
            {
                tempSheet = mergeWorkbook.CreateSheet(targetSheetName.mergeNameSheetName);
                offset = 0;
            }
            for (int i = 0; i < csvRows.Count; i++)
            {
                string[] cellValues = csvRows[i];
                // Row i of the CSV goes to sheet row i + offset. Existing rows and cells are
                // reused rather than replaced.
                IRow row = NPoiUtils.GetOrCreateRow(tempSheet, i + offset);
                for (int cellIndex = 0; cellIndex < cellValues.Length; cellIndex++)
                {
                    var cell = NPoiUtils.GetOrCreateCell(row, cellIndex);
                    // Every CSV value is stored as a string cell, including numbers.
                    cell.SetCellValue(cellValues[cellIndex]);
                }
            }

        }
    }


    /// <summary>
    /// Holds the settings for a merge run: the source directory, the file pattern, whether to
    /// include subfolders, how to treat same-named sheets, and the CSV encoding.
    /// </summary>
    public class FileMergeOption
    {
        public string ExcelFilesDirectory { get; set; } = string.Empty;

        public string FileNamePattern { get; set; } = string.Empty;

        public bool ContainsSubDirectory { get; set; } = true;

        public bool MergeSheetContentWithSameName { get; set; }

        // Encoding 不能序列化为 json（EtkConfig 保存设置时）
        [System.Text.Json.Serialization.JsonIgnore]
        public Encoding CsvEncoding { get; set; }

        /// <summary>
        /// Yields one Chinese message for each missing field. An empty sequence means the directory
        /// and the file pattern are both set.
        /// </summary>
        public IEnumerable<string> Validate()
        {
            if (string.IsNullOrEmpty(ExcelFilesDirectory))
            {
                yield return "请选择源文件目录。";
            }
            if (string.IsNullOrEmpty(FileNamePattern))
            {
                yield return "请输入文件名格式。";
            }
        }
    }
}
