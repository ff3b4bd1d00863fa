// Stand-in for Excel's Range (Microsoft.Office.Interop.Excel): Excel is a host program and is not
// rebuilt here. A Range is one cell, or a list of cells, whose values are held in memory; Text shows
// the value in its number format (formatted by NPOI as Excel would).
using System.Collections;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPattern { xlPatternNone = -4142 }

    public enum XlFormatConditionType { xlCellValue = 1, xlExpression = 2 }

    public enum XlFormatConditionOperator { xlEqual = 3 }

    public class Range : IEnumerable
    {
        private readonly List<Range> _cells;

        /// <summary> One cell; row and column start at 1. </summary>
        public Range(int row, int column, object? value = null)
        {
            Row = row;
            Column = column;
            Value2 = value;
            _cells = [this];
        }

        /// <summary> A range of cells; Row and Column are those of its first cell. </summary>
        public Range(IEnumerable<Range> cells)
        {
            _cells = cells.ToList();
            Row = _cells.FirstOrDefault()?.Row ?? 1;
            Column = _cells.FirstOrDefault()?.Column ?? 1;
        }

        public int Row { get; }

        public int Column { get; }

        public object? Value2 { get; set; }

        /// <summary> Set as Excel takes an entry: text format ("@") keeps text, other formats read numbers from text. </summary>
        public object? Value
        {
            get => Value2;
            set => Value2 = "@".Equals(NumberFormat) ? Convert.ToString(value) : value is string s && double.TryParse(s, out var d) ? d : value;
        }

        public object NumberFormat { get; set; } = "General";

        public string Text => Value2 is double d ? new DataFormatter().FormatRawCellContents(d, -1, (string)NumberFormat) : Convert.ToString(Value2);

        public Interior Interior { get; } = new();

        public Hyperlinks Hyperlinks { get; } = new();

        public FormatConditions FormatConditions { get; } = new();

        public IEnumerator GetEnumerator() => _cells.GetEnumerator();
    }

    public class Interior
    {
        public object? Color { get; set; }

        public XlPattern? Pattern { get; set; }
    }

    public class Hyperlinks : List<Hyperlink>
    {
        /// <summary> Links the anchor cell and shows TextToDisplay (else the address) in it. </summary>
        public Hyperlink Add(object Anchor, string Address, object? SubAddress = null, object? ScreenTip = null, object? TextToDisplay = null)
        {
            var anchor = (Range)Anchor;
            var link = new Hyperlink { Address = Address };
            anchor.Hyperlinks.Add(link);
            anchor.Value2 = TextToDisplay as string ?? Address;
            return link;
        }
    }

    public class Hyperlink
    {
        public string Address { get; set; } = "";
    }

    public class FormatConditions : List<FormatCondition>
    {
        public FormatCondition Add(XlFormatConditionType Type, object? Operator = null, object? Formula1 = null)
        {
            var condition = new FormatCondition(this);
            Add(condition);
            return condition;
        }
    }

    public class FormatCondition(FormatConditions owner)
    {
        public Interior Interior { get; } = new();

        public void Delete() => owner.Remove(this);
    }
}
