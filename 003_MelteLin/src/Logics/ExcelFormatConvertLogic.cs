/*
 * Converts Excel workbooks between xls and the Open XML formats by driving a hidden Excel instance
 * through COM interop. The constructor starts that instance once. Convert opens a source, saves it
 * in the chosen format and closes it. Dispose quits Excel, so one object serves many conversions
 * and must be disposed to quit Excel.
 */
using Fenratra.Winform.Com.Utils;
using MelteLin.Utils;
using Microsoft.Office.Interop.Excel;
using NLog;

namespace MelteLin.Logics
{
    public class ExcelFormatConvertLogic : IDisposable
    {
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        private Microsoft.Office.Interop.Excel.Application? _excelApp;

        public ExcelFormatConvertLogic()
        {
            _excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            _excelApp.Visible = false;
            // Alerts are off so that SaveAs does not stop to ask, for example before overwriting
            // an existing file.
            _excelApp.DisplayAlerts = false;
            _excelApp.ScreenUpdating = false;
        }

        public async Task<string> ConvertAsync(string baseDir, string srcFile, string convertType, string saveToDir)
        {
            return await Task.Run(() =>
            {
                return Convert(baseDir, srcFile, convertType, saveToDir);
            });
        }

        public string Convert(string baseDir, string srcFile, string convertType, string saveToDir)
        {
            // The book is opened read-only with link updates off, so the source file is not
            // written and the new file comes only from SaveAs.
            var oBook = _excelApp.Workbooks.Open(srcFile, false, true);

            try
            {
                FileInfo fileInfo = new FileInfo(srcFile);
                string newFileName = Path.GetFileNameWithoutExtension(srcFile);
                XlFileFormat saveToFormat = XlFileFormat.xlWorkbookDefault;

                // The label picks the extension and format. The first choice uses xlsm when the
                // book has a VBA project and xlsx otherwise, and any label not matched falls back
                // to xls. Example: Report.xls with the xlsx label is saved as Report.xlsx.
                if (convertType == "xls => xlsx或xlsm(由工具智能选择)")
                {
                    if (oBook.HasVBProject)
                    {
                        newFileName += ".xlsm";
                        saveToFormat = XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
                    }
                    else
                    {
                        newFileName += ".xlsx";
                        saveToFormat = XlFileFormat.xlOpenXMLWorkbook;
                    }
                }
                else if (convertType == "xls => xlsm")
                {
                    newFileName += ".xlsm";
                    saveToFormat = XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
                }
                else if (convertType == "xls => xlsx")
                {
                    newFileName += ".xlsx";
                    saveToFormat = XlFileFormat.xlOpenXMLWorkbook;
                }
                else
                {
                    newFileName += ".xls";
                    saveToFormat = XlFileFormat.xlExcel8;
                }

                string saveToFile = EtkFileUtils.GetModifySaveToFilePath(baseDir, srcFile, saveToDir);
                // Only the folder of the mapped path is kept; the file name is the source name
                // with the new extension.
                saveToFile = Path.Combine(Path.GetDirectoryName(saveToFile) ?? string.Empty, newFileName);

                oBook.SaveAs(saveToFile, saveToFormat, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange);

                return saveToFile;
            }
            catch (Exception e)
            {
                logger.Error("变换失败：" + e.Message);
            }
            finally
            {
                // On every path, including failure, the book is closed without saving and its COM
                // object is released; a failure then returns an empty string.
                oBook.Close(false, Type.Missing, Type.Missing);
                WinComUtils.ReleaseComObject(oBook);
            }
            return string.Empty;

        }

        public void Dispose()
        {
            _excelApp?.Quit();
            WinComUtils.ReleaseComObject(_excelApp);
        }

    }

}
