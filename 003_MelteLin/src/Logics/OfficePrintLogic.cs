/*
 * Prints Excel workbooks found under a directory, or exports them to PDF, through one background
 * Excel instance driven over COM. PrintFilesAsync only runs PrintFiles on a thread-pool task.
 * PrintFiles lists the matching files and opens each one. It then handles either the whole
 * workbook or only the sheets whose names match PrintSheetName. Each workbook is closed without
 * saving and released, and the Excel instance is quit once the loop ends or throws.
 */
using MelteLin.Utils;
using Microsoft.Office.Interop.Excel;
using NLog;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static Fenratra.Core.Utils.StringUtils;
using static Fenratra.Winform.Com.Utils.WinComUtils;

namespace MelteLin.Logics {
    public class OfficePrintLogic {
        private static readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

        public static async Task PrintFilesAsync(OfficePrintOption option) {
            // 异步方法
            await Task.Run(() => {
                PrintFiles(option);
            });
        }

        public static void PrintFiles(OfficePrintOption option) {
            // 列出所有文件
            var files = EtkFileUtils.GetExcelFiles(option.SourceFilesDirectory, option.FileNamePattern, option.ContainsSubDirectory);

            // If no Excel instance could be created the method just returns, so nothing is printed
            // and no error reaches the caller.
            var excel = MsExcelUtils.NewExcelApplicationForBackground();
            if (excel == null) {
                return;
            }

            try {
                foreach (var file in files) {
                    // A null workbook skips only this file; the remaining files are still
                    // processed.
                    var book = MsExcelUtils.OpenExcelFile(excel, file, false, true);
                    if (book != null) {
                        // There is no catch here, so an exception from printing or export closes
                        // this workbook and then leaves the file loop. Later files are not
                        // processed, while the outer finally still quits Excel.
                        try {
                            // 打印指定sheet
                            if (!string.IsNullOrEmpty(option.PrintSheetName)) {
                                foreach (Worksheet sheet in book.Worksheets) {
                                    // Sheets whose names do not match the PrintSheetName pattern,
                                    // compared with IgnoreCase, are skipped. If no sheet matches,
                                    // this file produces no output.
                                    if (IsMatchWildcard(option.PrintSheetName, sheet.Name, RegexOptions.IgnoreCase) == false) {
                                        continue;
                                    }

                                    if (option.PrintType == PrintType.Pdf) {
                                        // 打印为PDF
                                        var saveTo = EtkFileUtils.GetModifySaveToFilePath(option.SourceFilesDirectory, file, option.PdfSaveToDirectory);
                                        // Everything from the last dot on is replaced with "_"
                                        // plus the sheet name and ".pdf", so each sheet gets its
                                        // own file; e.g. a path ending in Book.xlsx and sheet Sum
                                        // give Book_Sum.pdf.
                                        saveTo = saveTo.Substring(0, saveTo.LastIndexOf(".")) + "_" + sheet.Name + ".pdf";

                                        // https://docs.microsoft.com/en-us/previous-versions/office/developer/office-2007/bb822434(v=office.12)#--parameters-of-exportasfixedformat
                                        sheet.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, saveTo, XlFixedFormatQuality.xlQualityStandard,
                                            /*IncludeDocProperties*/ true,
                                            /*IgnorePrintAreas*/ false,
                                            OpenAfterPublish: false);
                                        logger.Info("生成PDF文件：" + saveTo);
                                    }
                                    else {
                                        // 实际打印
                                        // https://learn.microsoft.com/en-us/office/vba/api/excel.worksheet.printoutex
                                        sheet.PrintOutEx(Copies: option.PrintCount);
                                        logger.Info("开始打印 文件：" + file + " 工作表：" + sheet.Name);
                                    }
                                }

                                // Once a sheet name is given, the per-sheet pass is the whole job
                                // for this file, and the whole-workbook output below is skipped.
                                continue;
                            }


                            // Without a sheet name the whole workbook becomes one PDF or one print
                            // job.
                            if (option.PrintType == PrintType.Pdf) {
                                // 打印为PDF
                                var saveTo = EtkFileUtils.GetModifySaveToFilePath(option.SourceFilesDirectory, file, option.PdfSaveToDirectory);
                                // Whole-workbook export keeps the base name and only swaps the
                                // extension; e.g. Book.xlsm becomes Book.pdf.
                                saveTo = saveTo.Substring(0, saveTo.LastIndexOf(".")) + ".pdf";

                                // https://docs.microsoft.com/en-us/previous-versions/office/developer/office-2007/bb822434(v=office.12)#--parameters-of-exportasfixedformat
                                book.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, saveTo, XlFixedFormatQuality.xlQualityStandard,
                                    /*IncludeDocProperties*/ true,
                                    /*IgnorePrintAreas*/ false,
                                    OpenAfterPublish: false);
                                logger.Info("生成PDF文件：" + saveTo);
                            }
                            else {
                                // 实际打印
                                // https://learn.microsoft.com/en-us/office/vba/api/excel.workbook.printoutex
                                book.PrintOutEx(Copies: option.PrintCount);
                                // PrintOutEx is asked for PrintCount copies; this log line records
                                // only that printing was started.
                                logger.Info("开始打印文件：" + file);
                            }
                        }
                        finally {
                            // SaveChanges false means this step never writes the source file back
                            // to disk.
                            book.Close(SaveChanges: false);
                            ReleaseComObject(book);
                        }
                    }
                }
            }
            finally {
                // The Excel instance is quit and released even when a file fails, so no hidden
                // Excel process is left running.
                excel.Quit();
                ReleaseComObject(excel);
            }
        }
    }
}
