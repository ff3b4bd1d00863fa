/*
 * Writes a text report on each matching Excel file to the log: file size and times, then, as the
 * option flags select, document properties, per-sheet counts, hyperlinks and print setup.
 * GetOverview lists the files with EtkFileUtils, opens each with ClosedXML and walks its
 * worksheets in order. Each file has its own try, so one unreadable file is logged and the rest
 * still run. ExcelOverviewOption holds the directory, the pattern and the four flags.
 */
using ClosedXML.Excel;
using MelteLin.Utils;
using NLog;

namespace MelteLin.Logics
{
    public class ExcelOverviewLogic
    {
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Runs GetOverview on a thread-pool thread; its only output goes to the logger.
        /// </summary>
        public static async Task GetOverviewAsync(ExcelOverviewOption option)
        {
            await Task.Run(() =>
            {
                GetOverview(option);
            });
        }

        public static void GetOverview(ExcelOverviewOption option)
        {
            List<string> mFiles = EtkFileUtils.GetExcelFiles(option.SourceFileDirectory, option.FileNamePattern, option.ContainsSubDirectory, false);
            // Maps page orientation to a display label: landscape, portrait, or a default label
            // for any other value.
            Func<XLPageOrientation, string> convertOrientation = (XLPageOrientation orientation) =>
            {
                return orientation == XLPageOrientation.Landscape ? "横向" : orientation == XLPageOrientation.Portrait ? "纵向" : "默认";
            };

            foreach (string mFile in mFiles)
            {
                try
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(mFile);
                    logger.Info("文件：" + mFile);
                    // The size is formatted for display by FileUtils, and the times are local
                    // times in yyyy-MM-dd HH:mm:ss form.
                    logger.Info("大小：" + Fenratra.Core.Utils.FileUtils.ConvertToFileDisplaySize(fileInfo.Length));
                    logger.Info("创建时间：" + fileInfo.CreationTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    logger.Info("修改时间：" + fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    // The workbook is disposed when this file's try block ends, including when an
                    // exception jumps to the catch.
                    using var workbook = ClosedXmlUtils.OpenExcelFileForRead(mFile);
                    if (option.ShowPropertyInfo)
                    {
                        var properties = workbook.Properties;
                        logger.Info("主题：" + properties.Subject);
                        logger.Info("标题：" + properties.Title);
                        logger.Info("作者：" + properties.Author);
                        logger.Info("类别：" + properties.Category);
                        logger.Info("备注：" + properties.Comments);
                        logger.Info("公司：" + properties.Company);
                        logger.Info("管理者：" + properties.Manager);
                        logger.Info("标记：" + properties.Keywords);
                        logger.Info("内容状态：" + properties.Status);
                        logger.Info($"创建时间：{properties.Created}");
                        logger.Info($"修改时间：{properties.Modified}");
                        logger.Info("最后一次保存者：" + properties.LastModifiedBy);
                    }

                    logger.Info($"工作表数量：{workbook.Worksheets.Count}");
                    // Sheets are numbered from 1 in the log, in the order ClosedXML enumerates
                    // them.
                    int sheetIndex = 0;
                    foreach (var worksheet in workbook.Worksheets)
                    {
                        sheetIndex++;
                        logger.Info($"工作表{sheetIndex}：{worksheet.Name}");
                        if (option.ShowSheetInfo)
                        {
                            // These report the number of the last used row and column, not a
                            // count. A sheet using rows 3 to 10 reports 10, and an empty sheet,
                            // where the call returns null, reports 0.
                            logger.Info($"\t数据行数：{worksheet.LastRowUsed()?.RowNumber() ?? 0}");
                            logger.Info($"\t数据列数：{worksheet.LastColumnUsed()?.ColumnNumber() ?? 0}");
                            logger.Info($"\t图片数量：{worksheet.Pictures.Count}");
                            logger.Info($"\t链接数量：{worksheet.Hyperlinks.Count()}");
                        }

                        if (option.ShowLinkInfo)
                        {
                            // Internal links print their address inside the workbook and external
                            // ones their target. Each line starts with the relative address of the
                            // linked cell, as in A1:.
                            foreach (XLHyperlink? hyperLink in worksheet.Hyperlinks)
                            {
                                string linkAddress = string.Empty;
                                if (hyperLink.IsExternal)
                                {
                                    linkAddress = $"外部链接：{hyperLink.ExternalAddress}";
                                }
                                else
                                {
                                    linkAddress = "内部链接：" + hyperLink.InternalAddress;
                                }
                                logger.Info("\t\t" + hyperLink.Cell.Address.ToStringRelative() + ":" + linkAddress);
                            }
                        }

                        if (option.ShowPrintInfo)
                        {
                            var pageSetup = worksheet.PageSetup;
                            // Only the odd-page header and footer text is read. Print areas are
                            // joined with commas, so an empty collection prints nothing after the
                            // label.
                            logger.Info("\t印刷页眉：" + pageSetup.Header.GetText(XLHFOccurrence.OddPages));
                            logger.Info("\t印刷页脚：" + pageSetup.Footer.GetText(XLHFOccurrence.OddPages));
                            logger.Info("\t印刷范围：" + string.Join(",", pageSetup.PrintAreas));
                            logger.Info("\t纸张方向：" + convertOrientation(pageSetup.PageOrientation));
                            logger.Info($"\t纸张尺寸：{pageSetup.PaperSize}");
                        }
                    }
                    logger.Info("获取文件概况结束。");
                }
                catch (Exception exp)
                {
                    // The message line is followed by the full exception, and the loop goes on to
                    // the next file.
                    logger.Error("获取文件概况失败：" + mFile + " " + exp.Message);
                    logger.Error(exp);
                }
            }
        }

    }

    public class ExcelOverviewOption
    {
        public string SourceFileDirectory { get; set; } = string.Empty;
        public bool ContainsSubDirectory { get; set; } = true;
        public string FileNamePattern { get; set; } = string.Empty;
        public bool ShowPropertyInfo { get; set; }
        public bool ShowSheetInfo { get; set; }
        public bool ShowPrintInfo { get; set; }
        public bool ShowLinkInfo { get; set; }


        /// <summary>
        /// Only the directory and the pattern are required. With every flag false, the report still
        /// gives file data and sheet names.
        /// </summary>
        public IEnumerable<string> Validate()
        {
            if (string.IsNullOrEmpty(SourceFileDirectory))
            {
                yield return "请选择文件目录。";
            }
            if (string.IsNullOrEmpty(FileNamePattern))
            {
                yield return "请输入匹配文件名。";
            }
        }
    }
}
