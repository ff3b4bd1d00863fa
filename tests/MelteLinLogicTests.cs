/*
 * Calls the workbook logic classes directly, without any page: split, merge, compare, overview,
 * property update, template copy and cell data update. Each test builds source workbooks under its
 * own src folder with Book, runs one logic call and reads the results back with NPOI or ClosedXML.
 * Jobs that only report through logging are checked by capturing console output with Log. The last
 * test gives every job a file that is not a workbook and checks that each one logs the failure and
 * keeps going.
 */
using System.Text;
using ClosedXML.Excel;
using MelteLin.Logics;
using MelteLin.Utils;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Toolbox.Tests;

/// <summary> 没有页面调用的 MelteLin 逻辑：拆分、合并、比较、概况、属性、模板复制、数据修改 </summary>
public class MelteLinLogicTests : IDisposable
{
    /// <summary>
    /// Only the path is built here. The constructor creates src and its sub folder, and Dispose
    /// removes the whole tree.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "mll-" + Guid.NewGuid().ToString("N"));
    private string Src => Path.Combine(_dir, "src");

    public MelteLinLogicTests() => Directory.CreateDirectory(Path.Combine(Src, "sub"));

    public void Dispose() => Directory.Delete(_dir, true);

    /// <summary> 在 src 下建工作簿：每个工作表为 (名称, 各行单元格值)；以 = 开头的文字是公式 </summary>
    private string Book(string name, params (string Sheet, object[][] Rows)[] sheets)
    {
        // Each value is written by its runtime type: double, bool, or a FormulaError code. A
        // string starting with = becomes a formula without the =, and any other value is cast to
        // string.
        var wb = new XSSFWorkbook();
        foreach (var (sheetName, rows) in sheets)
        {
            var sheet = wb.CreateSheet(sheetName);
            for (var r = 0; r < rows.Length; r++)
            for (var c = 0; c < rows[r].Length; c++)
            {
                var cell = sheet.GetOrCreateCell(r, c);
                if (rows[r][c] is double d) cell.SetCellValue(d);
                else if (rows[r][c] is bool b) cell.SetCellValue(b);
                else if (rows[r][c] is FormulaError e) cell.SetCellErrorValue(e.Code);
                else if (rows[r][c] is string s && s.StartsWith("=")) cell.SetCellFormula(s.Substring(1));
                else cell.SetCellValue((string)rows[r][c]);
            }
        }
        // Names may contain sub/ or ../, so a workbook can be placed in a subfolder of src or next
        // to src.
        var path = Path.Combine(Src, name);
        wb.Save(path);
        return path;
    }

    private static ISheet Sheet(string path, string name) => NPoiUtils.OpenExcelFileForRead(path).GetSheet(name);

    private static string Text(string path, string sheet, string address) => Sheet(path, sheet).GetOrCreateCell(address).GetValueAsString();

    /// <summary> 运行并返回 NLog 写到控制台的日志（NLog.config） </summary>
    private static string Log(Action run)
    {
        // The previous writer is restored in finally, so a run that throws does not leave console
        // output redirected.
        var stdout = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try { run(); }
        finally { Console.SetOut(stdout); }
        return log.ToString();
    }

    private static DataUpdateDetailOption Rule(string sheet, ExcelArea area, string address, CellDataCtgr ctgr, string value) =>
        new() { SheetName = sheet, ExcelArea = area, Address = address, DataCtgr = ctgr, DataValue = value };

    [Fact]
    public void SplitWritesEachSheetToItsOwnFile()
    {
        Book("a.xlsx", ("S1", [["x", 2.0]]), ("S2", [["=1+2"]]));
        Book("sub/b.xlsx", ("T", [["y"]]));
        var save = Path.Combine(_dir, "out");
        // Each sheet becomes its own file named book_sheet, and the source's subfolder is kept
        // under the save folder.
        ExcelFileSplitLogic.SplitFile(new FileSplitOption { ExcelFilesDirectory = Src, FileNamePattern = "*.xlsx", SaveToDirectory = save });

        Assert.Equal(["a_S1.xlsx", "a_S2.xlsx", "sub/b_T.xlsx"],
            Directory.GetFiles(save, "*", SearchOption.AllDirectories).Select(f => f.Substring(save.Length + 1)).OrderBy(f => f));
        Assert.Equal("2", Text(Path.Combine(save, "a_S1.xlsx"), "S1", "B1"));
        // The split copy keeps the formula text, not just its value.
        Assert.Equal("1+2", Sheet(Path.Combine(save, "a_S2.xlsx"), "S2").GetRow(0).GetCell(0).CellFormula);
        Assert.Equal("y", Text(Path.Combine(save, "sub", "b_T.xlsx"), "T", "A1"));
    }

    [Fact]
    public void MergeCopiesOrAppendsSheetsAndCsv()
    {
        Book("a.xlsx", ("Data", [["a", 1.0, true]]), ("Other", [["o"]]));
        Book("sub/b.xlsx", ("Data", [["b", 2.0, true]]));
        // The quoted CSV field must stay a single cell holding 2,3.
        File.WriteAllText(Path.Combine(Src, "c.csv"), "x,y\n1,\"2,3\"\n");
        // The lock file and the text file both match the * pattern, yet neither may appear as a
        // sheet.
        File.WriteAllText(Path.Combine(Src, "~$a.xlsx"), "Excel 的锁文件");
        File.WriteAllText(Path.Combine(Src, "note.txt"), "");
        var option = new FileMergeOption { ExcelFilesDirectory = Src, FileNamePattern = "*", CsvEncoding = Encoding.UTF8 };

        var merged = FileMergeLogic.MergeFile(option);
        // The merged file is written next to src and is named with the prefix src_.
        Assert.Equal(_dir, Path.GetDirectoryName(merged));
        Assert.StartsWith("src_", Path.GetFileName(merged));
        var wb = NPoiUtils.OpenExcelFileForRead(merged);
        // The second sheet named Data becomes Data_1, and the CSV becomes a sheet named c after
        // its file. Ordinal order puts upper-case names before c.
        Assert.Equal(["Data", "Data_1", "Other", "c"], wb.GetWorkSheets().Select(s => s.SheetName).OrderBy(s => s, StringComparer.Ordinal));
        Assert.Equal("2,3", wb.GetSheet("c").GetOrCreateCell("B2").GetValueAsString());

        // With merging by name, the rows of both Data sheets end up in one sheet. Sorting keeps
        // the check independent of file order.
        option.MergeSheetContentWithSameName = true;
        var data = NPoiUtils.OpenExcelFileForRead(FileMergeLogic.MergeFile(option)).GetSheet("Data");
        Assert.Equal(["a|1|TRUE", "b|2|TRUE"], data.Cast<IRow>().Select(r => r.GetCell(0).GetValueAsString() + "|" + r.GetCell(1).GetValueAsString() + "|" + r.GetCell(2)).OrderBy(s => s));
    }

    [Fact]
    public void ComparePairsSheetsByName()
    {
        var left = Book("l.xlsx", ("A", [["1"]]), ("B", [["2"]]));
        var right = Book("r.xlsx", ("B", [["3"]]), ("C", [["4", FormulaError.DIV0]]));
        var option = new ExcelFileComparerOption { LeftFilePath = left, RightFilePath = right };

        // Pairs run left to right by sheet name, and a side without that sheet is null, which
        // prints as empty. A exists only on the left and C only on the right.
        Assert.Equal(["A-", "B-B", "-C"], ExcelFileCompareLogic.GetCompareData(option).Select(p => p.Key?.TableName + "-" + p.Value?.TableName));
        option.LeftFileSheet = "A";
        // Naming a sheet on one side only fails validation.
        Assert.Equal(["如果一侧输入了工作表名，另一侧也必须输入工作表名。"], option.Validate());
        option.RightFileSheet = "C";
        Assert.Empty(option.Validate());
        // With both names given, the sheets are paired even though A and C differ. The error cell
        // reads as #DIV/0!.
        var pair = ExcelFileCompareLogic.GetCompareData(option).Single();
        Assert.Equal(("1", "4", "#DIV/0!"), (pair.Key.Rows[0][0], pair.Value.Rows[0][0], pair.Value.Rows[0][1]));
    }

    [Fact]
    public void OverviewLogsWhatTheFlagsAsk()
    {
        using (var wb = new XLWorkbook())
        {
            wb.Properties.Author = "张三";
            var ws = wb.AddWorksheet("S1");
            ws.Cell("B3").SetValue("link").SetHyperlink(new XLHyperlink("http://example.com/"));
            ws.PageSetup.PageOrientation = XLPageOrientation.Landscape;
            ws.PageSetup.Header.Center.AddText("页眉文字");
            ws.PageSetup.PrintAreas.Add("A1:C3");
            wb.AddWorksheet("S2");
            wb.SaveAs(Path.Combine(Src, "o.xlsx"));
        }
        var option = new ExcelOverviewOption { SourceFileDirectory = Src, FileNamePattern = "*.xlsx" };

        // By default only size, time and the sheet list are logged, and property details such as
        // the author are absent.
        var brief = Log(() => ExcelOverviewLogic.GetOverview(option));
        Assert.All(new[] { "大小：", "修改时间：", "工作表数量：2", "工作表2：S2" }, line => Assert.Contains(line, brief));
        Assert.DoesNotContain("作者", brief);
        option.ShowPropertyInfo = option.ShowSheetInfo = option.ShowLinkInfo = option.ShowPrintInfo = true;
        var full = Log(() => ExcelOverviewLogic.GetOverview(option));
        // Header text keeps its section code &C, and the data row count reaches B3, giving 3.
        Assert.All(new[] { "作者：张三", "数据行数：3", "链接数量：1", "B3:外部链接：http://example.com/", "印刷页眉：&C页眉文字", "印刷范围：'S1'!$A$1:$C$3", "纸张方向：横向" },
            line => Assert.Contains(line, full));
    }

    [Fact]
    public void OverviewShowsTheOrdinaryHeaderAndFooter()
    {
        var path = Book("h.xlsx", ("S", [["x"]]));
        // The header and footer are set through NPOI rather than ClosedXML, and &R marks the
        // footer's right section.
        var wb = NPoiUtils.OpenExcelFileForWrite(path);
        wb.GetSheet("S").Header.Center = "页眉";
        wb.GetSheet("S").Footer.Right = "页脚";
        wb.Save(path);

        var log = Log(() => ExcelOverviewLogic.GetOverview(new() { SourceFileDirectory = Src, FileNamePattern = "h.xlsx", ShowPrintInfo = true }));
        Assert.Contains("印刷页眉：&C页眉", log);
        Assert.Contains("印刷页脚：&R页脚", log);
    }

    [Fact]
    public void PropertyUpdateWritesPropertiesByClosedXmlAndExcel()
    {
        var a = Book("a.xlsx", ("S", [["x"]]));
        var b = Book("sub/b.xlsx", ("S", [["y"]]));
        var option = new ExcelPropertyUpdateOption { SourceFileDirectory = Src, FileNamePattern = "*.xlsx" };
        option.PropertyValues["Title"] = "标题";
        option.PropertyValues["Company"] = "公司";
        // The ClosedXML update reaches both a.xlsx and sub/b.xlsx and leaves cell contents
        // unchanged.
        ExcelPropertyUpdateLogic.UpdatePropertiesWithClosedXml(option);
        foreach (var (file, text) in new[] { (a, "x"), (b, "y") })
        {
            using var wb = new XLWorkbook(file);
            Assert.Equal(("标题", "公司", text), (wb.Properties.Title, wb.Properties.Company, wb.Worksheet("S").Cell("A1").GetString()));
        }

        option.PropertyValues = new() { ["Author"] = "作者", ["Subject"] = "主题" };
        // The second update adds Author and Subject, while Title from the first run remains.
        ExcelPropertyUpdateLogic.UpdateProperties(option);
        using var book = new XLWorkbook(b);
        Assert.Equal(("作者", "主题", "标题", "y"), (book.Properties.Author, book.Properties.Subject, book.Properties.Title, book.Worksheet("S").Cell("A1").GetString()));
    }

    [Fact]
    public void TemplateCopyCopiesCellsHeaderAndFooter()
    {
        // ../ places the template next to src, so the *.xlsx pattern never picks it up as a
        // target.
        var template = Book("../template.xlsx", ("T", [["标题", 5.0, "c"], ["=B1*2"]]));
        var twb = NPoiUtils.OpenExcelFileForWrite(template);
        var tsheet = twb.GetSheet("T");
        var bold = twb.CreateCellStyle();
        bold.SetFont(twb.CreateFont());
        bold.GetFont(twb).IsBold = true;
        tsheet.GetRow(0).GetCell(0).CellStyle = tsheet.GetRow(0).GetCell(2).CellStyle = bold;
        tsheet.Header.Left = "左页眉";
        tsheet.Footer.Center = "中页脚";
        twb.Save(template);
        var target = Book("sub/a.xlsx", ("Data", [["old", 1.0, "keep"]]), ("Other", [["o"]]));
        var option = new TemplateCopyOption { SourceFileDirectory = Src, FileNamePattern = "*.xlsx", ContainsSubDirectory = true, CopySourceTemplate = template };
        // Rules apply in list order: values for A1:B2, then A1 again with style, then style only
        // for C1, then header and footer.
        option.DetailOptions.AddRange([
            new() { TemplateSheetName = "T", DesSheetName = "Data", ExcelArea = ExcelArea.Cells, Address = "A1:B2", CopyContent = ExcelCopyContent.DataOnly },
            new() { TemplateSheetName = "T", DesSheetName = "Data", ExcelArea = ExcelArea.Cells, Address = "A1", CopyContent = ExcelCopyContent.DataAndStyle },
            new() { TemplateSheetName = "T", DesSheetName = "Data", ExcelArea = ExcelArea.Cells, Address = "C1", CopyContent = ExcelCopyContent.StyleOnly },
            new() { TemplateSheetName = "T", DesSheetName = "Data", ExcelArea = ExcelArea.Header, CopyContent = ExcelCopyContent.DataOnly },
            new() { TemplateSheetName = "T", DesSheetName = "Data", ExcelArea = ExcelArea.Footer, CopyContent = ExcelCopyContent.DataOnly }]);

        TemplateCopyLogic.DoCopy(option);
        var sheet = Sheet(target, "Data");
        var wb = sheet.Workbook;
        // A1 and B1 take the template values and A2 takes the formula. C1 keeps its old value
        // because the range stops at column B.
        Assert.Equal(("标题", "5", "B1*2", "keep"), (Text(target, "Data", "A1"), Text(target, "Data", "B1"), sheet.GetRow(1).GetCell(0).CellFormula, Text(target, "Data", "C1")));
        // A1 is bold from data-and-style and C1 from style-only. B1 is not bold, since data-only
        // copies no style.
        Assert.Equal((true, true, false), (sheet.GetRow(0).GetCell(0).CellStyle.GetFont(wb).IsBold, sheet.GetRow(0).GetCell(2).CellStyle.GetFont(wb).IsBold, sheet.GetRow(0).GetCell(1).CellStyle.GetFont(wb).IsBold));
        Assert.Equal(("左页眉", "中页脚"), (sheet.Header.Left, sheet.Footer.Center));
        // The Other sheet is left untouched.
        Assert.Equal("o", Text(target, "Other", "A1"));
    }

    [Fact]
    public void CellDataUpdateWritesCellsSheetNamesHeaderAndFooter()
    {
        var file = Book("a.xlsx", ("S1", [[2.0], [3.0]]), ("S2", [["x"]]));
        var option = new ExcelDataUpdateOption { SourceFileDirectory = Src, FileNamePattern = "*.xlsx" };
        // An empty rule list fails validation.
        Assert.Equal(["请设置数据修改规则。"], option.Validate());
        option.CellDataUpdateSettings.AddRange([
            Rule("S1", ExcelArea.Cells, "B1", CellDataCtgr.Text, "文字"),
            Rule("S1", ExcelArea.Cells, "B2", CellDataCtgr.Formular, "=A1+A2"),
            Rule("S1", ExcelArea.Cells, "B3", CellDataCtgr.FormularCalculateResult, "=A1*A2"),
            Rule("S1", ExcelArea.Header, "Left", CellDataCtgr.Text, "页眉"),
            Rule("S1", ExcelArea.Footer, "Right", CellDataCtgr.FormularCalculateResult, "=A1&\"页\""),
            Rule("*", ExcelArea.Cells, "C1", CellDataCtgr.Text, "全部"),
            Rule("S2", ExcelArea.SheetName, "", CellDataCtgr.Text, "新表")]);
        Assert.Empty(option.Validate());

        ExcelCellDataUpdateLogic.UpdateCellData(option);
        var s1 = Sheet(file, "S1");
        // B2 holds the formula with computed value 2+3=5, while B3 holds the result of 2*3 as a
        // plain 6.
        Assert.Equal(("文字", "A1+A2", 5.0, "6"), (Text(file, "S1", "B1"), s1.GetRow(1).GetCell(1).CellFormula, s1.GetRow(1).GetCell(1).NumericCellValue, Text(file, "S1", "B3")));
        // The footer formula joins A1 and the suffix into 2页. After B3 is written, the sheet has 3
        // rows.
        Assert.Equal(("页眉", "2页", 3), (s1.Header.Left, s1.Footer.Right, s1.LastRowNum + 1));
        // * writes C1 in every sheet, including S2 renamed to 新表, whose A1 is kept.
        Assert.Equal(("全部", "全部", "x"), (Text(file, "S1", "C1"), Text(file, "新表", "C1"), Text(file, "新表", "A1")));

        option.CellDataUpdateSettings = [Rule("", ExcelArea.Header, "", CellDataCtgr.Text, ""), Rule("S", ExcelArea.SheetName, "", CellDataCtgr.Text, "n")];
        // Each empty field of the first rule gives its own message: sheet name, position and new
        // data. The second rule's fields are all filled, so it adds none.
        Assert.Equal(["请输入工作表名称。", "请输入位置。", "请输入修改后数据。"], option.Validate());
    }

    [Fact]
    public void TemplateCopySkipsMissingSheetsMatchesByWildcardAndRewritesWholeFile()
    {
        var template = Book("../template.xlsx", ("T", [["新"]]));
        var target = Path.Combine(Src, "a.xlsx");
        using (var xl = new XLWorkbook())
        {
            xl.AddWorksheet("Data").Cell("A1").Value = "旧";
            xl.AddWorksheet("data2");
            xl.AddWorksheet("Other");
            xl.SaveAs(target);
        }
        var option = new TemplateCopyOption { SourceFileDirectory = Src, FileNamePattern = "*.xlsx", CopySourceTemplate = template };
        option.DetailOptions.AddRange([
            new() { TemplateSheetName = "X", DesSheetName = "*", ExcelArea = ExcelArea.Cells, Address = "B1", CopyContent = ExcelCopyContent.DataOnly },
            new() { TemplateSheetName = "T", DesSheetName = "d*", ExcelArea = ExcelArea.Cells, Address = "A1", CopyContent = ExcelCopyContent.DataOnly }]);

        // A missing template sheet is logged and that rule is skipped. d* matches both Data and
        // data2, so the match ignores case.
        Assert.Contains("模板文件中不存在【X】工作表。", Log(() => TemplateCopyLogic.DoCopy(option)));
        // NPOI 写出的文件比原文件小：旧文件的尾部不能留下
        using var wb = new XLWorkbook(target);
        // Other stays empty, and Data's B1 is empty because the X rule was skipped.
        Assert.Equal(("新", "新", "", ""), (wb.Worksheet("Data").Cell("A1").GetString(), wb.Worksheet("data2").Cell("A1").GetString(), wb.Worksheet("Other").Cell("A1").GetString(), wb.Worksheet("Data").Cell("B1").GetString()));
    }

    [Fact]
    public void CellDataUpdateEvaluatesWithNewValuesAndKeepsFileOnFailure()
    {
        var file = Book("a.xlsx", ("S1", [[2.0, "=A1*3"]]), ("S2", [["x"]]));
        var option = new ExcelDataUpdateOption { SourceFileDirectory = Src, FileNamePattern = "*.xlsx" };
        // Rules run in order. C1 evaluates B1 while A1 is 2, so 2*3 = 6. A1 then becomes 5, and C2
        // evaluates B1 again, giving 15, which also becomes B1's stored value. The rule for the
        // missing sheet does not stop the others.
        option.CellDataUpdateSettings = [
            Rule("S1", ExcelArea.Cells, "C1", CellDataCtgr.FormularCalculateResult, "=B1"),
            Rule("S1", ExcelArea.Cells, "A1", CellDataCtgr.Text, "5"),
            Rule("S1", ExcelArea.Cells, "C2", CellDataCtgr.FormularCalculateResult, "=B1"),
            Rule("无此表", ExcelArea.Cells, "A1", CellDataCtgr.Text, "z")];
        ExcelCellDataUpdateLogic.UpdateCellData(option);
        Assert.Equal(("6", "15", 15.0), (Text(file, "S1", "C1"), Text(file, "S1", "C2"), Sheet(file, "S1").GetRow(0).GetCell(1).NumericCellValue));

        // "*" 把所有工作表改成同一个名字：该文件失败，保持原样
        option.CellDataUpdateSettings = [
            Rule("S2", ExcelArea.Cells, "B1", CellDataCtgr.Text, "y"),
            Rule("*", ExcelArea.SheetName, "", CellDataCtgr.Text, "同名")];
        // Renaming every sheet to one name fails, so the earlier write to S2's B1 is not saved and
        // that cell stays empty.
        Assert.Contains("文件修改失败:" + file, Log(() => ExcelCellDataUpdateLogic.UpdateCellData(option)));
        Assert.Equal("", Text(file, "S2", "B1"));
    }

    [Fact]
    public void BrokenWorkbookIsLoggedByEachJob()
    {
        var good = Book("a.xlsx", ("S", [["x"]]));
        var bad = Path.Combine(Src, "bad.xlsx");
        File.WriteAllText(bad, "不是工作簿");

        // Split and merge each log their failure prefix when they meet bad.xlsx.
        Assert.Contains("拆分失败：", Log(() => ExcelFileSplitLogic.SplitFile(new() { ExcelFilesDirectory = Src, FileNamePattern = "*.xlsx", SaveToDirectory = Path.Combine(_dir, "out") })));
        string merged = null;
        Assert.Contains("合并失败：", Log(() => merged = FileMergeLogic.MergeFile(new() { ExcelFilesDirectory = Src, FileNamePattern = "*" })));
        // A failed merge returns null instead of a file path.
        Assert.Null(merged);
        // Comparing against an unreadable side yields no pairs.
        Assert.Empty(ExcelFileCompareLogic.GetCompareData(new() { LeftFilePath = good, RightFilePath = bad }));
        var overview = Log(() => ExcelOverviewLogic.GetOverview(new() { SourceFileDirectory = Src, FileNamePattern = "*.xlsx" }));
        Assert.Contains("获取文件概况失败：" + bad, overview);
        // The overview still logs the readable file, and the property update reports success for
        // it.
        Assert.Contains("工作表1：S", overview);
        var update = Log(() => ExcelPropertyUpdateLogic.UpdatePropertiesWithClosedXml(new() { SourceFileDirectory = Src, FileNamePattern = "*.xlsx", PropertyValues = { ["Title"] = "标题" } }));
        Assert.Contains("属性修改失败：" + bad, update);
        Assert.Contains("属性修改成功：" + good, update);
    }
}
