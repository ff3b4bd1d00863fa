/*
 * Copies cell data, styles, headers or footers from one template workbook into every matching
 * workbook under a directory, using NPOI. DoCopyAsync only runs DoCopy on a thread-pool task.
 * DoCopy opens the template once and groups the rules by template sheet for each target file. Each
 * rule is applied to every target sheet found by its name, and the file is then written back over
 * itself. CopyCellValue serves Cells rules and CopyHeaderAndFooterValue serves Header or Footer
 * rules. A failure in one file is logged, and the next file is still processed.
 */
using MelteLin.Utils;
using NLog;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Color = System.Drawing.Color;

namespace MelteLin.Logics {
    /// <summary>
    /// 一套模板批量复制工具
    /// </summary>
    public class TemplateCopyLogic {

        private static readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

        public static async Task DoCopyAsync(TemplateCopyOption configs) {
            // 异步方法
            await Task.Run(() => {
                DoCopy(configs);
            });
        }

        /// <summary>
        /// 开始复制表格值
        /// </summary>
        public static void DoCopy(TemplateCopyOption configs) {
            var files = EtkFileUtils.GetExcelFiles(configs.SourceFileDirectory, configs.FileNamePattern, configs.ContainsSubDirectory);

            // The template is opened outside the per-file try, so a failure here ends the whole
            // run. It is shared by all target files and is never written back to disk.
            var copySrcBook = NPoiUtils.OpenExcelFileForRead(configs.CopySourceTemplate);
            logger.Info("模板:" + configs.CopySourceTemplate);

            foreach (var file in files) {
                logger.Info("开始复制文件:" + file);
                try {
                    var copyDesBook = NPoiUtils.OpenExcelFileForRead(file);

                    // 迭代需要复制的工作表
                    var cfgGroupByTemplateSources = configs.DetailOptions.GroupBy(x => x.TemplateSheetName);
                    // Grouping by TemplateSheetName looks up each template sheet once for all the
                    // rules that share it; e.g. three rules on Sheet1 and one on Sheet2 give two
                    // lookups.
                    foreach (var cfgGroupByTemplateSource in cfgGroupByTemplateSources) {
                        // 复制源工作表
                        var copySrcSheet = copySrcBook.GetSheet(cfgGroupByTemplateSource.Key);
                        if (copySrcSheet == null) {
                            // 模板文件中不存在工作表，跳过处理下一个工作表
                            logger.Warn("模板文件中不存在【" + cfgGroupByTemplateSource.Key + "】工作表。");
                            continue;
                        }

                        // When no target sheet matches DesSheetName, the inner loop runs zero
                        // times and the rule has no effect on this file.
                        foreach (var cfg in cfgGroupByTemplateSource) {
                            // 迭代复制目的工作表
                            // 根据Excel工作表设置是否区分大小写，同一工作表名称的搜索结果有可能是多个
                            var copyDesSheets = new List<ISheet>(copyDesBook.GetWorkSheets(cfg.DesSheetName));

                            // 复制目标工作表
                            foreach (var copyDesSheet in copyDesSheets) {
                                // 目标区域: 单元格
                                if (cfg.ExcelArea == ExcelArea.Cells) {
                                    CopyCellValue(copySrcSheet, copyDesSheet, cfg);
                                }
                                // 目标区域: 页眉 或 页脚
                                else if (cfg.ExcelArea == ExcelArea.Header || cfg.ExcelArea == ExcelArea.Footer) {
                                    CopyHeaderAndFooterValue(copySrcSheet, copyDesSheet, cfg);
                                }
                                // This line is logged for every rule, including areas such as
                                // SheetName or Shapes that neither branch above changes.
                                logger.Info("复制工作表:" + cfgGroupByTemplateSource.Key + " -> " + copyDesSheet.SheetName);
                            }
                        }
                    }

                    // 在NPOI中如果需要修改并保存文件时，必须将文件读取为文件流
                    using FileStream wfile = new FileStream(file, FileMode.Create);
                    // 赋值后写入新Excel文件
                    copyDesBook.Write(wfile, false);
                    // The stream is created only after all rules have run, so an exception thrown
                    // by a rule leaves the target file unwritten. The using declaration disposes
                    // the stream when the try block ends.
                    copyDesBook.Close();
                    logger.Info("复制成功:" + file);
                }
                catch (Exception ex) {
                    // The exception is logged with the file path and the loop moves on to the next
                    // file.
                    logger.Error(ex, "模板复制失败。" + file);
                }
            }
        }

        /// <summary>
        /// 复制页眉和页脚值
        /// </summary>
        static void CopyHeaderAndFooterValue(ISheet copySrcSheet, ISheet copyDesSheet, TemplateCopyDetailOption cellCfg) {
            // One rule replaces all three parts (left, center and right) of the header or footer.
            // DoCopy calls this only for Header or Footer, so the else branch means Footer.
            if (cellCfg.ExcelArea == ExcelArea.Header) {
                copyDesSheet.Header.Left = copySrcSheet.Header.Left;
                copyDesSheet.Header.Center = copySrcSheet.Header.Center;
                copyDesSheet.Header.Right = copySrcSheet.Header.Right;
            }
            else {
                copyDesSheet.Footer.Left = copySrcSheet.Footer.Left;
                copyDesSheet.Footer.Center = copySrcSheet.Footer.Center;
                copyDesSheet.Footer.Right = copySrcSheet.Footer.Right;
            }
        }


        /// <summary>
        /// 复制单元格值
        /// </summary>
        static void CopyCellValue(ISheet copySrcSheet, ISheet copyDesSheet, TemplateCopyDetailOption cellCfg) {
            // 模板地址范围
            var start = CellRangeAddress.ValueOf(cellCfg.Address);

            // 单纯复制值内容
            Action<ICell, ICell> DataOnly = (srcCell, desCell) => {
                // 如果单元格类型是公式则复制公式
                if (srcCell.CellType == CellType.Formula) {
                    desCell.SetCellFormula(srcCell.CellFormula);
                }
                else if (srcCell.CellType == CellType.Numeric) {
                    // Numeric values, including dates stored as numbers, are copied as doubles, so
                    // they stay numeric instead of turning into text.
                    desCell.SetCellValue(srcCell.NumericCellValue);
                }
                else {
                    // Other values are copied as their text form.
                    desCell.SetCellValue(srcCell.GetValueAsString());
                }
                desCell.SetCellType(srcCell.CellType);
            };

            // 迭代正方形区域
            for (int i = start.FirstRow; i <= start.LastRow; i++) {
                for (int j = start.FirstColumn; j <= start.LastColumn; j++) {
                    var srcCell = copySrcSheet.GetOrCreateCell(i, j);
                    // Source and target cells are taken at the same row and column, so the range
                    // lands at the same address in the target; e.g. A1:B2 gives rows 0 to 1 and
                    // columns 0 to 1, four cell pairs. A null CopyContent matches none of the
                    // branches below and leaves the cell unchanged.
                    var desCell = copyDesSheet.GetOrCreateCell(i, j);

                    // 仅单元格样式
                    if (cellCfg.CopyContent == ExcelCopyContent.StyleOnly) {
                        // A style of the template workbook cannot be set on a cell of another
                        // workbook, so it is cloned into the target workbook.
                        desCell.CellStyle = desCell.Sheet.Workbook.CreateCellStyle();
                        desCell.CellStyle.CloneStyleFrom(srcCell.CellStyle);
                        continue;
                    }


                    // 单元格数据
                    if (cellCfg.CopyContent == ExcelCopyContent.DataOnly) {
                        DataOnly(srcCell, desCell);                        
                        continue;
                    }

                    // 单元格样式并包含数据
                    if (cellCfg.CopyContent == ExcelCopyContent.DataAndStyle) {
                        // A new style is created in the target workbook for every cell, so copying
                        // a large range adds one style per cell.
                        var newCellStyle = desCell.Sheet.Workbook.CreateCellStyle();
                        newCellStyle.CloneStyleFrom(srcCell.CellStyle);
                        desCell.CellStyle = newCellStyle;

                        DataOnly(srcCell, desCell);
                        continue;
                    }
                }
            }
        }


        /// <summary>
        /// Pairs each copy choice with its label; a new list is built on every read.
        /// </summary>
        public static List<KeyValuePair<ExcelCopyContent, string>> ExcelCopyContents => new List<KeyValuePair<ExcelCopyContent, string>>() {
            new KeyValuePair<ExcelCopyContent, string>( ExcelCopyContent.DataOnly, "仅数据"),
            new KeyValuePair<ExcelCopyContent, string>(ExcelCopyContent.StyleOnly, "仅样式"),
            new KeyValuePair<ExcelCopyContent, string>(ExcelCopyContent.DataAndStyle, "数据和样式"),
        };
    }
}
