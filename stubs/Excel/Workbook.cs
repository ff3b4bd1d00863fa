// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): Excel is a host program and is not
// rebuilt here. Opening a workbook reads it with NPOI, so sheet names and cell values are real; PDF
// export writes a small placeholder file at the requested path; printing writes a line to the console.
// No running Excel can be reached, so Selection is never set and SheetSelectionChange never fires.
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);

    public enum XlFixedFormatType { xlTypePDF = 0 }

    public enum XlFixedFormatQuality { xlQualityStandard = 0 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new();

        public object? Selection { get; set; }

        public event AppEvents_SheetSelectionChangeEventHandler? SheetSelectionChange;

        /// <summary> No Excel process runs behind the stand-in, so there is nothing to end. </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object? UpdateLinks = null, object? ReadOnly = null) => new(Filename);
    }

    public class Workbook
    {
        private readonly XSSFWorkbook _book;

        public Workbook(string fileName)
        {
            FullName = fileName;
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                _book = new XSSFWorkbook(stream);
            }
            Worksheets = Enumerable.Range(0, _book.NumberOfSheets).Select(i => new Worksheet(this, _book.GetSheetAt(i))).ToList();
        }

        public string FullName { get; }

        public List<Worksheet> Worksheets { get; }

        public object BuiltinDocumentProperties { get; } = new Core.DocumentProperties();

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object? Quality = null, object? IncludeDocProperties = null,
                                        object? IgnorePrintAreas = null, object? OpenAfterPublish = null)
        {
            File.WriteAllText((string)Filename, $"%PDF-1.4\n% Excel stand-in: {FullName} [{string.Join(", ", Worksheets.Select(s => s.Name))}]\n");
        }

        public void PrintOutEx(object? Copies = null) => Console.WriteLine($"Excel stand-in: print {FullName} x{Copies ?? 1}");

        public void Save()
        {
            ((Core.DocumentProperties)BuiltinDocumentProperties).WriteTo(_book.GetProperties().CoreProperties);
            using var stream = new FileStream(FullName, FileMode.Create, FileAccess.Write);
            _book.Write(stream, false);
        }

        public void Close(object? SaveChanges = null)
        {
            if (SaveChanges is true) Save();
            _book.Close();
        }
    }

    public class Worksheet
    {
        private readonly Workbook _book;

        public Worksheet(Workbook book, ISheet sheet)
        {
            _book = book;
            Name = sheet.SheetName;
            Cells = new Range(from IRow row in sheet
                              from cell in row.Cells
                              select new Range(cell.RowIndex + 1, cell.ColumnIndex + 1, ValueOf(cell)) { NumberFormat = cell.CellStyle.GetDataFormatString() });
        }

        public string Name { get; }

        public Range Cells { get; }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object? Quality = null, object? IncludeDocProperties = null,
                                        object? IgnorePrintAreas = null, object? OpenAfterPublish = null)
        {
            File.WriteAllText((string)Filename, $"%PDF-1.4\n% Excel stand-in: {_book.FullName} [{Name}]\n");
        }

        public void PrintOutEx(object? Copies = null) => Console.WriteLine($"Excel stand-in: print {_book.FullName} [{Name}] x{Copies ?? 1}");

        private static object? ValueOf(ICell cell) => (cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType) switch
        {
            CellType.Numeric => cell.NumericCellValue,
            CellType.String => cell.StringCellValue,
            CellType.Boolean => cell.BooleanCellValue,
            _ => null
        };
    }
}

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Built-in document properties by their Excel names; Save writes them into the file's core properties.
    /// </summary>
    public class DocumentProperties
    {
        private static readonly Dictionary<string, string> CoreNames = new()
        {
            ["Title"] = "Title", ["Subject"] = "Subject", ["Author"] = "Creator",
            ["Keywords"] = "Keywords", ["Comments"] = "Description", ["Category"] = "Category"
        };

        private readonly Dictionary<string, DocumentProperty> _items = new();

        /// <summary> An unknown name throws, as in Excel. </summary>
        public DocumentProperty this[object Index] =>
            _items.TryGetValue((string)Index, out var p) ? p : _items[(string)Index] = new DocumentProperty(CoreNames[(string)Index]);

        internal void WriteTo(NPOI.CoreProperties core)
        {
            foreach (var p in _items.Values)
            {
                typeof(NPOI.CoreProperties).GetProperty(p.CoreName)!.SetValue(core, Convert.ToString(p.Value));
            }
        }
    }

    public class DocumentProperty(string coreName)
    {
        internal string CoreName { get; } = coreName;

        public object? Value { get; set; }
    }
}
