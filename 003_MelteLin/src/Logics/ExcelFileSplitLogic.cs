/*
 * Splits each matching Excel file into one workbook per worksheet. SplitFile lists the files with
 * EtkFileUtils and hands each one to SplitExcelFile. SplitExcelFile opens the book with NPOI,
 * copies every sheet into a fresh workbook and saves it under a name built from the source file
 * and the sheet. FileSplitOption carries the settings and checks the required ones.
 */
using MelteLin.Utils;
using NLog;
using NPOI.SS.UserModel;

namespace MelteLin.Logics
{
    public class ExcelFileSplitLogic
    {
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Wraps SplitFile in Task.Run so the split runs off the caller's thread.
        /// </summary>
        public static async Task SplitFileAsync(FileSplitOption option)
        {
            await Task.Run(() =>
            {
                SplitFile(option);
            });
        }

        /// <summary>
        /// 拆分文件
        /// </summary>
        /// <param name="option"></param>
        public static void SplitFile(FileSplitOption option)
        {
            // The try covers the whole loop, so an exception in one file ends the run and later
            // files are not split.
            try
            {
                List<string> mFiles = EtkFileUtils.GetExcelFiles(option.ExcelFilesDirectory, option.FileNamePattern, option.ContainsSubDirectory, false);
                foreach (string mFile in mFiles)
                {
                    logger.Info("开始拆分：" + mFile);

                    SplitExcelFile(option, mFile);

                    logger.Info("拆分成功。");
                }
            }
            catch (Exception exp)
            {
                logger.Info("拆分失败：" + exp.Message);
                logger.Error(exp);
            }
        }

        /// <summary>
        /// 拆分文件
        /// </summary>
        /// <param name="option"></param>
        /// <param name="mFile"></param>
        private static void SplitExcelFile(FileSplitOption option, string mFile)
        {
            var workbook = NPoiUtils.OpenExcelFileForRead(mFile);
            var worksheets = NPoiUtils.GetWorkSheets(workbook, null);
            foreach (var worksheet in worksheets)
            {
                var outputBook = NPoiUtils.NewWorkbook();
                worksheet.CopyTo(outputBook, worksheet.SheetName, true, option.KeepFormulas);
                logger.Info("拆分工作表：" + worksheet.SheetName);
                // Example: Sales.xlsx with a sheet named Jan becomes Sales_Jan.xlsx, keeping the
                // source extension.
                string splitFileName = Path.GetFileNameWithoutExtension(mFile) + "_" + worksheet.SheetName + Path.GetExtension(mFile);
                // GetDirectoryName returns null for a root path, so the root itself is then used
                // as the folder.
                string outputFilePath = Path.Combine(Path.GetDirectoryName(mFile) ?? Path.GetPathRoot(mFile), splitFileName);
                // The path built beside the source, together with the source and save directories,
                // goes to GetModifySaveToFilePath, and its result is where the sheet is written.
                string saveToFile = EtkFileUtils.GetModifySaveToFilePath(option.ExcelFilesDirectory, outputFilePath, option.SaveToDirectory);
                NPoiUtils.Save(outputBook, saveToFile);
                // Each output book is closed after saving, while the source book stays open until
                // all of its sheets are copied.
                outputBook.Close();

                logger.Info("拆分后文件：" + saveToFile);
            }
            workbook.Close();
        }
    }

    public class FileSplitOption
    {
        public string ExcelFilesDirectory { get; set; } = string.Empty;
        public string FileNamePattern { get; set; } = string.Empty;
        public bool ContainsSubDirectory { get; set; } = true;
        public string SaveToDirectory { get; set; } = string.Empty;
        public bool KeepFormulas { get; set; } = true;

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
            if (string.IsNullOrEmpty(SaveToDirectory))
            {
                yield return "请选择拆分后文件保存目录。";
            }
    
        }
    }
}
