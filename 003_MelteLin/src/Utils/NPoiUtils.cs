/*
 * Wraps NPOI to open, create and save .xlsx workbooks and to walk, read and copy their contents.
 * Workbook-level collectors loop over GetWorkSheets and gather each sheet's results into a list,
 * while the per-sheet enumerators are lazy. ReadAllCellData opens a file, turns each chosen sheet
 * into a DataTable through GetAllCells and GetValue, then closes the workbook; SaveDataToFile goes
 * the other way, writing a header row and text values into a fresh workbook. The GetOrCreate
 * helpers sit under every cell write, and both CopyRange overloads pass each cell pair to
 * CopyCell.
 */
using NLog;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Fenratra.Core.Utils;

namespace MelteLin.Utils;

public static partial class NPoiUtils
{
    /// <summary>
    /// Used only by SaveDataToFile, which logs the exception here before rethrowing it.
    /// </summary>
    private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    ///     只读方式打开Excel，返回IWorkbook实例
    /// </summary>
    public static IWorkbook OpenExcelFileForRead(string excelFile)
    {
        // FileShare.ReadWrite lets the file be read while another process has it open; the stream
        // is disposed as soon as the workbook has been built from it.
        using var      inputStream = new FileStream(excelFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        return new XSSFWorkbook(inputStream);
    }

    /// <summary>
    ///     新建工作簿，返回IWorkbook实例
    /// </summary>
    public static IWorkbook NewWorkbook()
    {
        return new XSSFWorkbook();
    }

    /// <summary>
    ///     写入方式打开Excel，返回IWorkbook实例
    /// </summary>
    public static IWorkbook OpenExcelFileForWrite(string excelFile)
    {
        // The stream is disposed on return, so edits to the returned workbook reach disk only
        // through Save or an explicit Write.
        using var inputStream = new FileStream(excelFile, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
        return new XSSFWorkbook(inputStream);
    }

    /// <summary>
    ///     获取ISheet的匹配
    /// </summary>
    /// <param name="workbook">工作簿</param>
    /// <param name="wildcard">匹配字符串，支持正则表达式和*匹配</param>
    /// <returns></returns>
    public static IEnumerable<ISheet> GetWorkSheets(this IWorkbook workbook, string wildcard = null)
    {
        // Lazy iterator over sheets in workbook order; with a null or empty wildcard every sheet
        // is yielded.
        for (var i = 0; i < workbook.NumberOfSheets; i++)
        {
            var sheet = workbook.GetSheetAt(i);
            if (string.IsNullOrEmpty(wildcard))
            {
                yield return sheet;
            }
            else
            {
                // Name matching is delegated to StringUtils.IsMatchWildcard with case-insensitive
                // options.
                if (StringUtils.IsMatchWildcard(wildcard, sheet.SheetName, RegexOptions.IgnoreCase, true))
                {
                    yield return sheet;
                }
            }
        }
    }

    /// <summary>
    ///     保存Excel
    /// </summary>
    public static void Save(this IWorkbook workbook, string saveToPath)
    {
        // FileMode.Create overwrites an existing file; passing false to Write leaves the workbook
        // open for further use.
        using var fs = new FileStream(saveToPath, FileMode.Create, FileAccess.Write);
        workbook.Write(fs, false);
    }

    /// <summary>
    ///     获取所有sheet的单元格
    /// </summary>
    public static IEnumerable<ICell> GetAllCells(this IWorkbook workbook)
    {
        // Results are materialised into a list so the whole workbook is walked once, eagerly.
        var list = new List<ICell>();
        foreach (var sheet in workbook.GetWorkSheets())
        {
            list.AddRange(sheet.GetAllCells());
        }

        return list;
    }

    /// <summary>
    ///     获取sheet的所有单元格
    /// </summary>
    public static IEnumerable<ICell> GetAllCells(this ISheet sheet)
    {
        // Enumerating the sheet visits only rows that physically exist, so missing rows are
        // skipped rather than reported as gaps.
        foreach (IRow row in sheet)
        {
            // LastCellNum is one past the last cell index (or negative for an empty row), so a row
            // with cells at 0 and 3 probes indices 0 to 3 and yields two cells.
            for (var i = 0; i < row.LastCellNum; i++)
            {
                var cell = row.GetCell(i);
                if (cell != null)
                {
                    yield return cell;
                }
            }
        }
    }

    /// <summary>
    ///     创建单元格
    /// </summary>
    /// <param name="sheet"></param>
    /// <param name="cellAddress">A1或A1</param>
    /// <returns></returns>
    public static ICell GetOrCreateCell(this ISheet sheet, string cellAddress)
    {
        // Row and Column from ExcelUtils are treated as one-based; subtracting 1 turns them into
        // NPOI's zero-based indices.
        var cellResult = ExcelUtils.ConvertToCellAddress(cellAddress);
        return GetOrCreateCell(GetOrCreateRow(sheet, cellResult.Row - 1), cellResult.Column - 1);
    }

    /// <summary>
    ///     创建单元格
    /// </summary>
    /// <param name="sheet"></param>
    /// <param name="rowNum">第几行</param>
    /// <param name="colNum">第几列</param>
    public static ICell GetOrCreateCell(this ISheet sheet, int rowNum, int colNum)
    {
        // rowNum and colNum are zero-based, passed straight to NPOI.
        return GetOrCreateCell(GetOrCreateRow(sheet, rowNum), colNum);
    }

    /// <summary>
    ///     创建行
    /// </summary>
    /// <param name="sheet"></param>
    /// <param name="rowNum">第几行</param>
    public static IRow GetOrCreateRow(this ISheet sheet, int rowNum)
    {
        // Reusing an existing row keeps its cells; creating only when absent avoids replacing data
        // already in that row.
        var cellRow = sheet.GetRow(rowNum);
        if (cellRow is null)
        {
            cellRow = sheet.CreateRow(rowNum);
        }

        return cellRow;
    }

    public static ICell GetOrCreateCell(this IRow row, int columnIndex)
    {
        // Same get-then-create rule as GetOrCreateRow, keeping any existing cell and its value.
        var cell = row.GetCell(columnIndex);
        if (cell is null)
        {
            cell = row.CreateCell(columnIndex);
        }

        return cell;
    }

    /// <summary>
    ///     获取该工作簿中的所有形状
    /// </summary>
    /// <returns>将返回文档中所有页面上的所有形状的集合，该列表将为空，但不会为NULL</returns>
    public static IEnumerable<IShape> GetAllShapes(this IWorkbook workbook)
    {
        // Each sheet's shapes are appended in sheet order; a workbook with no shapes returns an
        // empty list.
        var list = new List<IShape>();
        foreach (var sheet in workbook.GetWorkSheets())
        {
            list.AddRange(sheet.GetAllShapes());
        }

        return list;
    }

    /// <summary>
    ///     获取工作簿中的所有页眉和页脚
    /// </summary>
    public static IEnumerable<IHeaderFooter> GetAllHeaderFooters(this IWorkbook workbook)
    {
        var list = new List<IHeaderFooter>();
        foreach (var sheet in workbook.GetWorkSheets())
        {
            list.AddRange(sheet.GetAllHeaderFooters());
        }

        return list;
    }

    public static IEnumerable<IHeaderFooter> GetAllHeaderFooters(this ISheet sheet)
    {
        // Exactly two items per sheet, header first then footer.
        yield return sheet.Header;
        yield return sheet.Footer;
    }

    /// <summary>
    ///     获取所有的XSSF简单图形
    /// </summary>
    /// <returns></returns>
    public static IEnumerable<XSSFSimpleShape> GetAllSimpleShapes(this IWorkbook workbook)
    {
        // Keeps only shapes whose runtime type is XSSFSimpleShape and casts them; other shape
        // kinds are dropped.
        return workbook.GetAllShapes().Where(x => x is XSSFSimpleShape).Select(x => (XSSFSimpleShape)x);
    }

    public static IEnumerable<XSSFSimpleShape> GetAllSimpleShapes(this ISheet sheet)
    {
        return sheet.GetAllShapes().Where(x => x is XSSFSimpleShape).Select(x => (XSSFSimpleShape)x);
    }

    public static IEnumerable<IComment> GetAllCellComments(this IWorkbook workbook)
    {
        var list = new List<IComment>();
        foreach (var sheet in workbook.GetWorkSheets())
        {
            // GetCellComments returns a map keyed by cell address; only the comment objects are
            // kept.
            list.AddRange(sheet.GetCellComments().Values);
        }

        return list;
    }


    /// <summary>
    ///     返回String类型的数据（直接调用ToString()）
    /// </summary>
    public static string GetValueAsString(this ICell cell)
    {
        // A null cell gives an empty string instead of throwing.
        if (cell is null)
        {
            return string.Empty;
        }

        switch (cell.CellType)
        {
            case CellType.Boolean:
                return cell.BooleanCellValue.ToString();
            case CellType.Numeric:
                // double.ToString uses the current culture, and date cells are numeric, so dates
                // come out as their serial number.
                return cell.NumericCellValue.ToString();
            case CellType.String:
                return cell.StringCellValue;
            default:
                // Formula, blank and error cells fall back to the cell's own ToString.
                return cell.ToString() ?? string.Empty;
        }
    }

    public static object GetValue(this ICell cell)
    {
        if (cell is null)
        {
            // A null cell yields string.Empty rather than null, so callers always get a non-null
            // object.
            return string.Empty;
        }

        switch (cell.CellType)
        {
            case CellType.Boolean:
                return cell.BooleanCellValue;
            case CellType.Numeric:
                return cell.NumericCellValue;
            case CellType.String:
                return cell.StringCellValue;
            case CellType.Formula:
                // The formula text is returned, not its computed result.
                return cell.CellFormula;
            case CellType.Error:
                // Converts the stored error code into its display text through FormulaError.
                return FormulaError.ForInt(cell.ErrorCellValue).String;
            default:
                return cell.RichStringCellValue;
        }
    }

    /// <summary>
    ///     字符串类型返回StringValue，其它转换为字符串
    /// </summary>
    /// <returns></returns>
    public static string GetValueAsString(this CellValue cellValue)
    {
        // CellValue is an already evaluated result, so formula cells reach this method as their
        // result type.
        if (cellValue is null)
        {
            return string.Empty;
        }

        switch (cellValue.CellType)
        {
            case CellType.Boolean:
                return cellValue.BooleanValue.ToString();
            case CellType.Numeric:
                return cellValue.NumberValue.ToString();
            case CellType.String:
                return cellValue.StringValue;
            default:
                return cellValue.ToString();
        }
    }

    /// <summary>
    ///     重命名sheet
    /// </summary>
    public static void SetSheetName(this ISheet sheet, string sheetName)
    {
        var workbook = sheet.Workbook;
        // The index is found by the sheet's current name, then the workbook renames the sheet at
        // that index.
        var index    = workbook.GetSheetIndex(sheet.SheetName);
        workbook.SetSheetName(index, sheetName);
    }

    /// <summary>
    ///     读取单元格数据
    /// </summary>
    /// <param name="file">文件</param>
    /// <param name="sheetName">指定sheet名(无视大小写),如果为null读取所有sheet</param>
    /// <returns></returns>
    public static List<DataTable> ReadAllCellData(string file, string sheetName = null)
    {
        var list = new List<DataTable>();
        var wb   = OpenExcelFileForRead(file);
        // With a name, at most one table is returned; a name with no matching sheet yields an
        // empty list.
        if (!string.IsNullOrEmpty(sheetName))
        {
            var dt = ReadSheetAllCellData(wb, sheetName);
            if (dt is not null)
            {
                list.Add(dt);
            }
        }
        else
        {
            foreach (var sheet in wb.GetWorkSheets())
            {
                // Without a name, one DataTable is added per sheet, in sheet order, including
                // empty sheets.
                list.Add(ReadSheetAllCellData(sheet));
            }
        }

        wb.Close(); //关闭并释放

        return list;
    }

    private static DataTable ReadSheetAllCellData(IWorkbook workbook, string sheetName)
    {
        // A missing sheet returns null so the caller can skip it.
        var sheet = workbook.GetSheet(sheetName);
        if (sheet is null)
        {
            return null;
        }

        return ReadSheetAllCellData(sheet);
    }

    private static DataTable ReadSheetAllCellData(ISheet sheet)
    {
        var dt = new DataTable();
        dt.TableName = sheet.SheetName;
        var cellList              = sheet.GetAllCells().ToList();
        // An empty sheet gives a table with its name but no columns or rows.
        if (cellList.Count == 0)
        {
            return dt;
        }

        // The grid spans from A1 to the furthest used cell: cells at row 1/column 1 and row
        // 4/column 3 give 5 rows and 4 columns, so leading empty rows and columns are kept.
        var rowCount   = cellList.Max(x => x.RowIndex) + 1;
        var columnCount = cellList.Max(x => x.ColumnIndex) + 1;
        for (var i = 1; i <= columnCount; i++)
        {
            // Column names come from ExcelUtils.IndexToColumn with one-based indices
            // 1..columnCount.
            dt.Columns.Add(ExcelUtils.IndexToColumn(i), typeof(string));
        }

        for (var i = 0; i < rowCount; i++)
        {
            var row     = sheet.GetRow(i);
            var dataRow = dt.NewRow();
            for (var j = 0; j < columnCount; j++)
            {
                // The null-conditional chain leaves the slot null when the row or cell is missing.
                dataRow[j] = row?.GetCell(j)?.GetValue();
            }

            dt.Rows.Add(dataRow);
        }

        return dt;
    }

    /// <summary>
    ///     将一个DataTable保存到Excel的预设sheet数据范围中
    /// </summary>
    /// <param name="dataTable"></param>
    /// <param name="saveToFile"></param>
    public static void SaveDataToFile(DataTable dataTable, string saveToFile)
    {
        // A new workbook is built on every call; the finally block closes it whether or not
        // writing succeeds.
        IWorkbook workbook = new XSSFWorkbook();
        try
        {
            var sheet = workbook.CreateSheet();
            if (!string.IsNullOrEmpty(dataTable.TableName))
            {
                // Without a TableName the sheet keeps NPOI's default name.
                sheet.SetSheetName(dataTable.TableName);
            }

            // 写表头
            var headRow = sheet.GetOrCreateRow(0);
            for (var j = 0; j < dataTable.Columns.Count; j++)
            {
                // Row 0 holds the column names, so data rows are shifted down by one below.
                headRow.GetOrCreateCell(j).SetCellValue(dataTable.Columns[j].ColumnName);
            }

            for (var i = 0; i < dataTable.Rows.Count; i++)
            {
                //向行添加值
                var row = sheet.GetOrCreateRow(i + 1);
                for (var j = 0; j < dataTable.Columns.Count; j++)
                {
                    // 向Cell添加数据
                    row.GetOrCreateCell(j).SetCellValue(dataTable.Rows[i][j]?.ToString());
                }
            }

            // FileMode.Create overwrites any existing file at saveToFile.
            using var fs = new FileStream(saveToFile, FileMode.Create, FileAccess.Write); //新建文件流
            workbook.Write(fs, false);                                                    //向文件流（excel）写入数据
        }
        catch (Exception ex)
        {
            logger.Error(ex);
            // The exception is logged and then rethrown unchanged, so callers still see the
            // failure.
            throw;
        }
        finally
        {
            workbook.Close();
        }
    }

    /// <summary>
    ///     将区域内的单元格复制到另一个sheet的相同位置
    /// </summary>
    public static void CopyRange(CellRangeAddress range, ISheet sourceSheet, ISheet destinationSheet)
    {
        // Positions are kept as-is: a cell at row r, column c in the source goes to row r, column
        // c in the destination.
        for (var rowIndex = range.FirstRow; rowIndex <= range.LastRow; rowIndex++)
        {
            var sourceRow = sourceSheet.GetRow(rowIndex);
            // A destination row is created for every row in the range, even when the source row is
            // absent.
            if (destinationSheet.GetRow(rowIndex) is null)
            {
                destinationSheet.CreateRow(rowIndex);
            }

            if (sourceRow is not null)
            {
                var destinationRow = destinationSheet.GetRow(rowIndex);
                // Columns stop at the range end or the source row's last cell, whichever comes
                // first.
                for (var columnIndex = range.FirstColumn;
                     columnIndex < sourceRow.LastCellNum && columnIndex <= range.LastColumn;
                     columnIndex++)
                {
                    // A fresh destination cell is created at that index before copying; if the
                    // source cell is null, CopyCell does nothing and the new cell stays blank.
                    destinationRow.CreateCell(columnIndex);
                    CopyCell(sourceRow.GetCell(columnIndex), destinationRow.GetCell(columnIndex));
                }
            }
        }
    }

    /// <summary>
    ///     复制区域
    /// </summary>
    /// <param name="sourceSheet"></param>
    /// <param name="sourceRange"></param>
    /// <param name="destinationSheet"></param>
    /// <param name="destinationStartCell">目标区域起始单元格</param>
    public static void CopyRange(ISheet sourceSheet, CellRangeAddress sourceRange,
                                 ISheet destinationSheet, ICell      destinationStartCell)
    {
        // Unlike the same-position overload, destination rows are created only for source rows
        // that exist.
        for (var rowIndex = sourceRange.FirstRow; rowIndex <= sourceRange.LastRow; rowIndex++)
        {
            var sourceRow = sourceSheet.GetRow(rowIndex);
            if (sourceRow is not null)
            {
                // Rows are offset from the range start: for a source block starting at row 1 and a
                // start cell at row 9, source row 2 lands on row 10.
                var targetRowIndex = rowIndex - sourceRange.FirstRow +
                                     destinationStartCell.RowIndex;
                if (destinationSheet.GetRow(targetRowIndex) is null)
                {
                    destinationSheet.CreateRow(targetRowIndex);
                }

                var destinationRow = destinationSheet.GetRow(targetRowIndex); //目标行
                for (var columnIndex = sourceRange.FirstColumn;
                     columnIndex < sourceRow.LastCellNum && columnIndex <= sourceRange.LastColumn;
                     columnIndex++)
                {
                    //需要拷贝的列
                    var targetColumnIndex = columnIndex - sourceRange.FirstColumn +
                                            destinationStartCell.ColumnIndex;
                    destinationRow.CreateCell(targetColumnIndex);
                    CopyCell(sourceRow.GetCell(columnIndex),
                             destinationRow.GetCell(targetColumnIndex));
                }
            }
        }
    }

    /// <summary>
    ///     将某列数据拷贝到另一个sheet
    /// </summary>
    public static void CopyColumn(string column, ISheet sourceSheet, ISheet destinationSheet)
    {
        // Column letters become a zero-based index, and the range then covers every row from 0 to
        // the source's LastRowNum in that one column.
        var columnIndex = CellReference.ConvertColStringToIndex(column);
        CopyRange(
                  new CellRangeAddress(0, sourceSheet.LastRowNum, columnIndex, columnIndex),
                  sourceSheet, destinationSheet);
    }


    /// <summary>
    ///     拷贝单元格
    /// </summary>
    /// <param name="source"></param>
    /// <param name="destination"></param>
    public static void CopyCell(ICell source, ICell destination)
    {
        // Does nothing if either cell is null.
        if (destination is not null && source is not null)
        {
            destination.CellComment = source.CellComment;
            // A new style is created in the destination workbook for every copied cell and filled
            // by cloning, so the source style object is not shared across workbooks.
            var cellStyle = destination.Sheet.Workbook.CreateCellStyle();
            cellStyle.CloneStyleFrom(source.CellStyle);
            destination.CellStyle = cellStyle;
            destination.Hyperlink = source.Hyperlink;
            // Blank and error values are not copied, leaving the freshly created
            // destination cell blank apart from style, comment and hyperlink.
            switch (source.CellType)
            {
                case CellType.Formula:
                    destination.CellFormula = source.CellFormula;
                    break;
                case CellType.Numeric:
                    destination.SetCellValue(source.NumericCellValue);
                    break;
                case CellType.String:
                    destination.SetCellValue(source.StringCellValue);
                    break;
                case CellType.Boolean:
                    destination.SetCellValue(source.BooleanCellValue);
                    break;
            }
        }
    }
}
