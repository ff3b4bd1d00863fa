/*
 * Converts between Excel's letter-and-number cell notation and 1-based row and column numbers by
 * shifting NPOI's 0-based CellReference results by one, and hands the Excel-file check on to
 * OfficeFileUtils.
 */
using NPOI.SS.Util;

namespace MelteLin.Utils;

public static class ExcelUtils
{
    /// <summary>
    /// 列名转为列号（从1开始），如 "A" → 1，"AA" → 27
    /// </summary>
    public static int ColumnToIndex(string column)
    {
        // NPOI counts columns from 0, so "AA" gives 26, which is returned as 27.
        return CellReference.ConvertColStringToIndex(column) + 1;
    }

    /// <summary>
    /// 列号（从1开始）转为列名，如 1 → "A"，27 → "AA"
    /// </summary>
    public static string IndexToColumn(int index)
    {
        // Index 27 becomes 26 for NPOI, which yields "AA".
        return CellReference.ConvertNumToColString(index - 1);
    }

    /// <summary>
    /// 单元格地址转为行号和列号（都从1开始），如 "B3" → (3, 2)
    /// </summary>
    public static (int Row, int Column) ConvertToCellAddress(string cellAddress)
    {
        var cellReference = new CellReference(cellAddress);
        return (cellReference.Row + 1, cellReference.Col + 1);
    }

    /// <summary>
    /// 是否为Excel文件（按后缀名判断）
    /// </summary>
    public static bool IsExcelFile(string path)
    {
        return OfficeFileUtils.IsExcel(path);
    }
}
