/*
 * Reads Excel workbooks through ClosedXML into DataTables of display text, and offers a few
 * workbook helpers. ReadAllCellData opens the file with OpenExcelFileForRead, then sends either
 * one named sheet or every sheet through the two ReadSheetAllCellData overloads. The overload that
 * takes a name looks the sheet up and hands it to the overload that takes a worksheet, which
 * builds the table. UpdateFileProperties copies known keys of a string dictionary onto the
 * workbook's document properties, GetValue turns one cell into a typed object, and CreateWorkbook
 * returns an empty workbook.
 */
using ClosedXML.Excel;
using System.Data;

namespace MelteLin.Utils
{
    public static class ClosedXmlUtils
    {
        #region ==== 从Excel指定工作表获取数据 ====
        /// <summary>
        /// 读取全部单元格数据
        /// </summary>
        /// <param name="file"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static List<DataTable> ReadAllCellData(string file, string? sheetName = null)
        {
            var list = new List<DataTable>();

            // The workbook is disposed when the method returns; the returned tables hold only
            // strings taken from the cells, so they stay usable after that.
            using var wb = OpenExcelFileForRead(file);
            // With a sheet name, at most one table comes back, and a name the workbook lacks
            // yields an empty list rather than an error. Without a name (null or empty), each
            // worksheet gives one table, in the workbook's sheet order.
            if (!string.IsNullOrEmpty(sheetName))
            {
                var dataTable = ReadSheetAllCellData(wb, sheetName);
                if (dataTable != null)
                {
                    list.Add(dataTable);
                }
            }
            else
            {
                foreach (var item in wb.Worksheets)
                {
                    list.Add(ReadSheetAllCellData(wb, item));
                }
            }
            return list;
        }
        /// <summary>
        /// 更新文件属性
        /// </summary>
        /// <param name="workbook"></param>
        /// <param name="properties"></param>
        public static void UpdateFileProperties(this XLWorkbook workbook, Dictionary<string, string> properties)
        {
            // Each known key sets the matching property. A key missing from the dictionary leaves
            // that property as it was, and any other key is ignored.
            if (properties.TryGetValue("Author", out string? author))
            {
                workbook.Properties.Author = author;
            }
            if (properties.TryGetValue("Category", out string? category))
            {
                workbook.Properties.Category = category;
            }
            if (properties.TryGetValue("Comments", out string? comments))
            {
                workbook.Properties.Comments = comments;
            }
            if (properties.TryGetValue("Company", out string? company))
            {
                workbook.Properties.Company = company;
            }
            // Dates are parsed with DateTime.TryParse under the current culture, so text that does
            // not parse leaves Created unchanged instead of throwing; Modified below works the
            // same way.
            if (properties.TryGetValue("Created", out string? created) && DateTime.TryParse(created, out DateTime createdDate))
            {
                workbook.Properties.Created = createdDate;
            }
            if (properties.TryGetValue("Keywords", out string? keywords))
            {
                workbook.Properties.Keywords = keywords;
            }
            if (properties.TryGetValue("LastModifiedBy", out string? lastModifiedBy))
            {
                workbook.Properties.LastModifiedBy = lastModifiedBy;
            }
            if (properties.TryGetValue("Manager", out string? manager))
            {
                workbook.Properties.Manager = manager;
            }
            if (properties.TryGetValue("Modified", out string? modified) && DateTime.TryParse(modified, out DateTime modifiedDate))
            {
                workbook.Properties.Modified = modifiedDate;
            }
            if (properties.TryGetValue("Status", out string? status))
            {
                workbook.Properties.Status = status;
            }
            if (properties.TryGetValue("Subject", out string? subject))
            {
                workbook.Properties.Subject = subject;
            }
            if (properties.TryGetValue("Title", out string? title))
            {
                workbook.Properties.Title = title;
            }
        }
        private static DataTable? ReadSheetAllCellData(this XLWorkbook workbook, string sheetName)
        {
            // An unknown sheet name gives null, which ReadAllCellData drops.
            if (!workbook.TryGetWorksheet(sheetName, out var worksheet))
            {
                return null;
            }
            return ReadSheetAllCellData(workbook, worksheet);
        }
        private static DataTable ReadSheetAllCellData(this XLWorkbook workbook, IXLWorksheet sheet)
        {
            DataTable dataTable = new DataTable();
            dataTable.TableName = sheet.Name;
            // LastRowUsed and LastColumnUsed return null on a sheet with no used cells, so both
            // counts become 0 and the table comes back with no columns or rows. Example: if the
            // last used cell is at row 3, column 2, the table gets 2 columns and 3 rows, 6 strings
            // in all.
            int rowCount = sheet.LastRowUsed()?.RowNumber() ?? 0;
            int colCount = sheet.LastColumnUsed()?.ColumnNumber() ?? 0;

            // Columns are named by ExcelUtils.IndexToColumn from their 1-based index and typed
            // string, because every value is stored as formatted text.
            for (int i = 1; i <= colCount; i++)
            {
                dataTable.Columns.Add(ExcelUtils.IndexToColumn(i), typeof(string));
            }

            // Rows are read from row 1, not from the first used row, so blank rows above or
            // between the data appear as rows of empty strings. Each row is also filled out to
            // colCount, which keeps the grid rectangular.
            for (int i = 1; i <= rowCount; i++)
            {
                var row = sheet.Row(i);
                DataRow dataRow = dataTable.NewRow();
                for (int j = 1; j <= colCount; j++)
                {
                    // GetFormattedString gives the text as shown with the cell's number format,
                    // not the raw value. DataRow columns are 0-based, hence j - 1.
                    dataRow[j - 1] = row.Cell(j).GetFormattedString();
                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }
        /// <summary>
        /// Returns the cell's value boxed as a CLR type chosen by its DataType: double, DateTime,
        /// bool, TimeSpan or string. Any other data type falls back to the displayed text.
        /// </summary>
        public static object GetValue(this IXLCell cell)
        {
            if (cell.DataType == XLDataType.Number)
            {
                return cell.GetDouble();
            }
            else if (cell.DataType == XLDataType.DateTime)
            {
                return cell.GetDateTime();
            }
            else if (cell.DataType == XLDataType.Boolean)
            {
                return cell.GetBoolean();
            }
            else if (cell.DataType == XLDataType.TimeSpan)
            {
                return cell.GetTimeSpan();
            }
            else if (cell.DataType == XLDataType.Text)
            {
                return cell.GetString();
            }
            else
            {
                return cell.GetFormattedString();
            }
        }
        #endregion
        #region ==== 打开工作簿 ====
        public static XLWorkbook OpenExcelFileForRead(string excelFile)
        {
            // FileShare.ReadWrite lets a file that another program already has open for writing
            // still be read. The workbook is loaded whole, so the file is closed on return.
            using var stream = new FileStream(excelFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            return new XLWorkbook(stream);
        }

        public static XLWorkbook CreateWorkbook()
        {
            return new XLWorkbook();
        }
        #endregion
    }
}
