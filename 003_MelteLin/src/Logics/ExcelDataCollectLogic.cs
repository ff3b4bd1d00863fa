/*
 * Builds a table with one row for each matched Excel file, collecting configured cell values or
 * formula results through ClosedXML. The first column holds the file name, and each distinct
 * ColumnTitle becomes one more column, filled from the settings grouped by sheet.
 */
namespace MelteLin.Logics;

using System.Data;
using ClosedXML.Excel;
using MelteLin.Utils;

public class ExcelDataCollectLogic
{

    private static readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

    public static async Task<DataTable> CollectDataAsync(ExcelDataCollectOption configs)
    {

        return await Task.Run(() => {

            return CollectData(configs);

        });

    }

    public static DataTable CollectData(ExcelDataCollectOption configs)
    {

        var excelFiles = EtkFileUtils.GetExcelFiles(configs.CollectFromDirectory, configs.FileNamePattern, configs.ContainsSubDirectory, false);

        var table = new DataTable();

        table.Columns.Add("#文件名");

        // Duplicate titles share one column; when two settings use the same title, the later one's
        // value wins for that row.
        foreach (var col in (from x in configs.CellDataCollectSettings select x.ColumnTitle).Distinct())
        {

            table.Columns.Add(col);
        }

        foreach (var file in excelFiles)
        {

            var row = table.NewRow();

            try
            {

                using var book = ClosedXmlUtils.OpenExcelFileForRead(file);

                row["#文件名"] = System.IO.Path.GetFileName(file);

                foreach (var sheetCfg in configs.CellDataCollectSettings.GroupBy(x => x.SheetName))
                {

                    // A sheet missing from this file leaves its columns empty rather than failing
                    // the file.
                    if (book.TryGetWorksheet(sheetCfg.Key, out IXLWorksheet sheet))
                    {

                        foreach (var cellCfg in sheetCfg)
                        {

                            if (cellCfg.CellAddress.StartsWith("="))
                            {
                                row[cellCfg.ColumnTitle] = sheet.Evaluate(cellCfg.CellAddress);
                            } else
                            {
                                row[cellCfg.ColumnTitle] = ClosedXmlUtils.GetValue(sheet.Cell(cellCfg.CellAddress));
                            }

                        }
                    }

                }

            }
            catch (Exception ex)
            {

                // The row is still added on failure, so the table keeps one row per file; columns
                // filled before the error keep their values.
                row["#文件名"] = "文件读取失败:" + System.IO.Path.GetFileName(file) + " " + ex.Message;

                logger.Error("文件读取失败：" + file);
                logger.Error(ex);
            }

            table.Rows.Add(row);

        }

        return table;

    }



}
