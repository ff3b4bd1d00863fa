/*
 * Exercises the tool pages of one MainForm against real workbook files. Each test writes its input
 * files with NPOI into a per-instance temp folder and finds a page by type in the form's menu
 * tree. It then fills the page's controls by name and either calls the page's non-public methods
 * through reflection or calls the logic classes directly. Finally it checks the written files, the
 * page's log box or cell values. Page, Ctl and Call do the lookups, Book and RichBook write the
 * inputs, and RunHandler pumps messages so async void click handlers can finish. The cell-function
 * tests build Range objects from row values and invoke MsExcelCellDataUtils by reflection.
 */
using System.Data;
using System.Diagnostics;
using System.Reflection;
using FileAssistant;
using FileAssistant.FenratraControls;
using MelteLin.Logics;
using MelteLin.Tools;
using MelteLin.Tools.Dialogs;
using MelteLin.Tools.SetCellValueTool;
using MelteLin.Utils;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using Xunit;
using ZendaDex.Com.ObdevikControls;
using ZendaDex.Com.Utils;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace Toolbox.Tests;

/// <summary>
/// xUnit creates a new instance for each test and calls Dispose after it, so the folder and the
/// form are never shared between tests.
/// </summary>
public class MelteLinTests : IDisposable
{
    /// <summary>
    /// The "N" format gives 32 hex digits without hyphens, so every test instance writes into its
    /// own folder.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "meltelin-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Page reads tool pages out of this form, so any control state a test sets lasts only for that
    /// test.
    /// </summary>
    private readonly MainForm _form = new();

    /// <summary>
    /// The folder must exist before Book or any tool writes into it.
    /// </summary>
    public MelteLinTests() => Directory.CreateDirectory(_dir);

    public void Dispose()
    {
        _form.Dispose();
        // A recursive delete also removes subfolders that tests create, such as out, pdf, src and
        // bin.
        Directory.Delete(_dir, true);
    }

    /// <summary>
    /// Takes the form's only TreeView, flattens each group node into its MenuTreeNode children, and
    /// returns the single ToolPage of type T. Single throws if there is no such page or more than
    /// one.
    /// </summary>
    private T Page<T>() where T : BaseToolPage => _form.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>()
        .SelectMany(g => g.Nodes.Cast<MenuTreeNode>()).Select(n => n.ToolPage).OfType<T>().Single();

    /// <summary>
    /// Find with searchAllChildren true looks through nested panels and group boxes. Single
    /// requires exactly one control of that name and type.
    /// </summary>
    private static T Ctl<T>(Control page, string name) => page.Controls.Find(name, true).OfType<T>().Single();

    /// <summary>
    /// Only non-public instance methods are found. For any other name GetMethod yields null, and
    /// the null-forgiving call then throws NullReferenceException. Exceptions thrown inside the
    /// target arrive wrapped in TargetInvocationException.
    /// </summary>
    private static object Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(target, args);

    /// <summary> 工作簿：每个工作表为 (名称, 各行单元格值) </summary>
    private string Book(string name, params (string Sheet, object[][] Rows)[] sheets)
    {
        // The whole workbook is built in memory and saved once. The name may contain a subfolder,
        // which the caller must create first.
        var wb = new XSSFWorkbook();
        foreach (var (sheetName, rows) in sheets)
        {
            var sheet = wb.CreateSheet(sheetName);
            for (var r = 0; r < rows.Length; r++)
            for (var c = 0; c < rows[r].Length; c++)
            {
                // Row and column indexes are zero-based. An empty row array writes no cells, which
                // leaves a blank row in the sheet.
                var cell = sheet.GetOrCreateCell(r, c);
                // Doubles become numeric cells. Every other value is cast to string, so null gives
                // an empty string cell and any other type throws InvalidCastException.
                if (rows[r][c] is double d) cell.SetCellValue(d);
                else cell.SetCellValue((string)rows[r][c]);
            }
        }
        // The name is relative to _dir. Tests hand the returned full path to the tools and also
        // use it in their asserts.
        var path = Path.Combine(_dir, name);
        wb.Save(path);
        return path;
    }

    /// <summary> 单元格、形状、批注、页眉、页脚和工作表名中都有 text 的工作簿 </summary>
    private string RichBook(string name, string text)
    {
        // The sheet is named text + "表". A1 holds "no" and B1 holds text + " cell", so a cell
        // match is at B1 while the comment added below sits on A1.
        var path = Book(name, (text + "表", [["no", text + " cell"]]));
        // The saved file is reopened for writing so that a drawing, a comment and header/footer
        // text can be added to its first sheet.
        var wb = NPoiUtils.OpenExcelFileForWrite(path);
        var sheet = (XSSFSheet)wb.GetSheetAt(0);
        var drawing = (XSSFDrawing)sheet.CreateDrawingPatriarch();
        // The shape is anchored across zero-based columns and rows 3 to 5, which keeps it clear of
        // the comment box anchored at 1 to 3.
        drawing.CreateSimpleShape(new XSSFClientAnchor(0, 0, 0, 0, 3, 3, 5, 5)).SetText(text + " shape");
        var comment = drawing.CreateCellComment(new XSSFClientAnchor(0, 0, 0, 0, 1, 1, 3, 3));
        comment.String = new XSSFRichTextString(text + " comment");
        // A1 exists because Book wrote "no" into it. The search test expects the comment match to
        // report A1.
        sheet.GetRow(0).GetCell(0).CellComment = comment;
        sheet.Header.Center = text + " header";
        sheet.Footer.Right = text + " footer";
        // Saving over the same path leaves the search text in six places: cell, sheet name, shape,
        // comment, header and footer.
        wb.Save(path);
        return path;
    }

    /// <summary>
    /// Indexes are zero-based, so (0, 1) reads B1.
    /// </summary>
    private static string CellText(string path, string sheet, int row, int col) =>
        NPoiUtils.OpenExcelFileForRead(path).GetSheet(sheet).GetRow(row).GetCell(col).GetValueAsString();

    /// <summary>
    /// 像单击按钮一样运行页面的 async void 处理程序（控制台输出显示在页面的日志框中），直到 done 成立。
    /// </summary>
    private static void RunHandler(BaseToolPage page, string handler, Func<bool> done)
    {
        // The handler sends Console output to the page's log box. Restoring the old writer in
        // finally keeps later tests from writing into this page's control.
        var stdout = Console.Out;
        var context = SynchronizationContext.Current;
        // With this context set, continuations after an await in the handler are posted back to
        // this thread, and the DoEvents loop below runs them.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            // The null sender and EventArgs.Empty fit the usual (object, EventArgs) handler
            // signature. Call returns as soon as the handler reaches its first await that does not
            // complete at once.
            Call(page, handler, null, EventArgs.Empty);
            // Polls every 10 ms for at most 60 seconds. On timeout the loop ends and the assert
            // below fails, so a stuck handler cannot hang the test run.
            for (var sw = Stopwatch.StartNew(); !done() && sw.Elapsed.TotalSeconds < 60; Thread.Sleep(10))
            {
                Application.DoEvents();
            }
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(context);
            Console.SetOut(stdout);
        }
        Assert.True(done());
    }

    [Fact]
    public void TextSearchFindsReplacesAndKeepsConfig()
    {
        // Two files match the name pattern but only 报表1 contains the text. other.xlsx contains it
        // too, but its name does not match, so every hit must come from hit.
        var hit = RichBook("报表1.xlsx", "Apple");
        Book("报表2.xlsx", ("S", [["pear"]]));
        RichBook("other.xlsx", "Apple");
        var page = Page<TextSearchTool>();
        Ctl<TextBox>(page, "txtExcelDir").Text = _dir;
        Ctl<TextBox>(page, "txtFileNamePattern").Text = "报表";
        // The search text is lower-case while the files hold "Apple", so finding it shows matching
        // ignores case.
        Ctl<TextBox>(page, "txtSearchText").Text = "apple";
        Ctl<TextBox>(page, "txtReplaceText").Text = "Kiwi";

        // A pattern typed without wildcards comes back wrapped as *报表*.
        var option = (ExcelSearchOption)Call(page, "GetOption");
        Assert.Equal("*报表*", option.FileNamePattern);
        var result = ExcelSearchLogic.SearchText(option);
        Assert.All(result.MatchAreas, m => Assert.Equal(hit, m.WorkBook));
        // Result areas must come in this fixed order, one for each place RichBook wrote the text.
        Assert.Equal(new[] { "单元格", "工作表名称", "图形", "批注", "页眉", "页脚" }, result.MatchAreas.Select(m => m.DisplayMatchArea));
        // Index 3 is the comment match, which reports the address of the cell it is attached to.
        Assert.Equal("A1", result.MatchAreas[3].Address);

        // 替换与搜索一样不区分大小写
        option.IsReplace = true;
        // Replacing edits hit in place and also renames the sheet, so CellText must read from
        // "Kiwi表".
        ExcelSearchLogic.SearchText(option);
        Assert.Equal("Kiwi cell", CellText(hit, "Kiwi表", 0, 1));
        var replaced = NPoiUtils.OpenExcelFileForRead(hit).GetSheetAt(0);
        Assert.Equal("Kiwi shape", ((XSSFSimpleShape)replaced.GetAllShapes().Single()).Text);
        Assert.Equal(("Kiwi comment", "Kiwi header", "Kiwi footer"), (replaced.GetCellComment(new CellAddress(0, 0)).String.String, replaced.Header.Center, replaced.Footer.Right));

        // Round-trips the option through an etk file: save it, clear the form, put the loaded
        // config into the private _etkConfig field, then check that ShowConfigToForm restores the
        // fields.
        var config = Path.Combine(_dir, "search.etk");
        new EtkConfig { ExcelSearchOption = option }.Save(config);
        Call(page, "tsmiClearConfig_Click", null, EventArgs.Empty);
        Assert.Equal("", Ctl<TextBox>(page, "txtSearchText").Text);
        // Setting the field directly loads the config without going through a file dialog.
        page.GetType().GetField("_etkConfig", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(page, EtkConfig.Load(config));
        Call(page, "ShowConfigToForm");
        Assert.Equal("apple", Ctl<TextBox>(page, "txtSearchText").Text);
        Assert.Equal(_dir, Ctl<TextBox>(page, "txtExcelDir").Text);
    }

    [Fact]
    public void TextSearchReplaceKeepsFormulas()
    {
        // A1 starts as "x" and is turned into a formula below. B1 is the number 1234.
        var path = Book("f.xlsx", ("S", [["x", 1234.0]]));
        var wb = NPoiUtils.OpenExcelFileForWrite(path);
        // "apple" appears only inside the formula's string literal, so replacing must rewrite the
        // formula text.
        wb.GetSheet("S").GetRow(0).GetCell(0).SetCellFormula("CONCATENATE(\"apple\",\"x\")");
        wb.Save(path);
        var page = Page<TextSearchTool>();
        Ctl<TextBox>(page, "txtExcelDir").Text = _dir;
        Ctl<TextBox>(page, "txtFileNamePattern").Text = "f";
        Ctl<TextBox>(page, "txtSearchText").Text = "apple";
        Ctl<TextBox>(page, "txtReplaceText").Text = "Pear";
        var option = (ExcelSearchOption)Call(page, "GetOption");
        option.IsReplace = true;

        ExcelSearchLogic.SearchText(option);
        var cell = NPoiUtils.OpenExcelFileForRead(path).GetSheet("S").GetRow(0).GetCell(0);
        // The cell must still be a formula after replacing, not become a plain string.
        Assert.Equal(NPOI.SS.UserModel.CellType.Formula, cell.CellType);
        Assert.Equal("CONCATENATE(\"Pear\",\"x\")", cell.CellFormula);

        // 数值的替换结果仍是数值
        (option.SearchText, option.ReplaceText) = ("23", "45");
        // Replacing "23" with "45" turns 1234 into 1454. The cell is then read through
        // NumericCellValue, so the result must still be a number.
        ExcelSearchLogic.SearchText(option);
        Assert.Equal(1454, NPoiUtils.OpenExcelFileForRead(path).GetSheet("S").GetRow(0).GetCell(1).NumericCellValue);
    }

    [Fact]
    public void DataCollectMakesOneRowPerFile()
    {
        // In a, S1 has B1 = 10 and B2 = 5. In b, S1 has B1 = 7 and B2 = 1, and b also has an S2
        // sheet with "z" in A1.
        var a = Book("a.xlsx", ("S1", [["x", 10.0], ["y", 5.0]]));
        Book("b.xlsx", ("S1", [["x", 7.0], ["y", 1.0]]), ("S2", [["z"]]));
        var page = Page<DataCollectTool>();
        Ctl<TextBox>(page, "txtExcelDir").Text = _dir;
        // The wildcard *.xlsx picks up both workbooks.
        Ctl<ComboBox>(page, "cboFileMatchType").SelectedItem = FileMatchType.UseWildcard;
        Ctl<TextBox>(page, "txtFileNamePattern").Text = "*.xlsx";
        var rules = Ctl<DataGridView>(page, "dgvDataCollectConfig");
        // Each rule row gives a sheet, a cell address or a formula starting with "=", and a column
        // title.
        rules.Rows.Add("S1", "B1", "数量");
        // The formula is evaluated against each file: 10 + 5 = 15 for a and 7 + 1 = 8 for b.
        rules.Rows.Add("S1", "=SUM(B1:B2)", "合计");
        rules.Rows.Add("S2", "A1", "备注");

        var data = ExcelDataCollectLogic.CollectData((ExcelDataCollectOption)Call(page, "GetOption"));
        // Each row holds the file name and then one value per rule. a has no S2, so its last value
        // is empty and the row ends in "|". Rows are sorted because file order is not checked.
        Assert.Equal(new[] { "a.xlsx|10|15|", "b.xlsx|7|8|z" }, data.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).OrderBy(s => s));
        // Opening with FileShare.None throws IOException while any handle on a.xlsx is still open.
        // Getting through this line shows the collector released the file.
        File.Open(a, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose(); // 读完的文件已关闭

        var saved = Path.Combine(_dir, "一览.xlsx");
        // The table name becomes the sheet name. In row 0 of that sheet, column 2 holds the title
        // of the second rule, after the file-name column and 数量.
        data.TableName = "一览";
        NPoiUtils.SaveDataToFile(data, saved);
        Assert.Equal("合计", CellText(saved, "一览", 0, 2));
    }

    [Fact]
    public void DataCollectClearConfigEmptiesTheSettings()
    {
        var page = Page<DataCollectTool>();
        Ctl<TextBox>(page, "txtExcelDir").Text = _dir;
        Ctl<TextBox>(page, "txtFileNamePattern").Text = "*.xlsx";
        var rules = Ctl<DataGridView>(page, "dgvDataCollectConfig");
        rules.Rows.Add("S1", "B1", "数量");

        ((ToolStripMenuItem)page.GetType().GetField("tsmiClearConfig", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(page)).PerformClick();
        Assert.Equal(("", ""), (Ctl<TextBox>(page, "txtExcelDir").Text, Ctl<TextBox>(page, "txtFileNamePattern").Text));
        // After clearing, the grid may hold only its new-row placeholder.
        Assert.All(rules.Rows.Cast<DataGridViewRow>(), r => Assert.True(r.IsNewRow));
    }

    [Fact]
    public void CellValueOptionFormShowsTheHeaderPosition()
    {
        // For the header area the address is a position name ("Right"), not a cell address, and
        // the form must select it in the combo box.
        using var form = new OptionEditForm { DetailOption = new DataUpdateDetailOption { SheetName = "S", ExcelArea = ExcelArea.Header, Address = "Right", DataCtgr = CellDataCtgr.Text } };
        // CreateControl creates the window handles, so setting the combo box selection works
        // before the Shown handler is called by hand.
        form.CreateControl();
        Call(form, "OptionEditForm_Shown", null!, EventArgs.Empty);
        Assert.Equal("Right", Ctl<ComboBox>(form, "cboAddress").SelectedItem);
    }

    [Fact]
    public void BatchFillInMakesOneFilePerListRow()
    {
        // The list has a header row and three data rows, with an empty row before the last one.
        // The empty row must be skipped without ending the run.
        var list = Book("名单.xlsx", ("名单", [["编号", "姓名"], ["1", "张三"], ["2", "李四"], [], ["3", "王五"]]));
        // The ${Name} placeholder appears in the cell, sheet name, shape, comment, header and
        // footer of the template.
        var template = RichBook("模板.xlsx", "${Name}");
        File.WriteAllText(Path.Combine(_dir, "模板.txt"), "你好，${Name}（${No}）");
        var outDir = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;
        var page = Page<BatchFillInTool>();
        Ctl<TextBox>(page, "txtListFile").Text = list;
        Ctl<TextBox>(page, "txtListFileSheet").Text = "名单";
        Ctl<TextBox>(page, "txtDetailFileTemplate").Text = template;
        Ctl<TextBox>(page, "txtSaveToDirectory").Text = outDir;
        Ctl<TextBox>(page, "txtSaveToFileName").Text = "${No}_${Name}.xlsx";
        // Rules map a column letter to a placeholder name. The lower-case "b" shows that column
        // letters are matched regardless of case.
        Ctl<DataGridView>(page, "dgvFillInFormConfig").Rows.Add("A", "No");
        Ctl<DataGridView>(page, "dgvFillInFormConfig").Rows.Add("b", "Name");
        var log = Ctl<RichTextBox>(page, "rtbLog");

        // GenerateDetailFiles is called directly, not through a click handler, so the console is
        // sent to the log box here and restored in finally.
        var stdout = Console.Out;
        try
        {
            LogBoxUtils.SetConsoleOutput(log);
            BatchFillInLogic.GenerateDetailFiles((BatchFillInOption)Call(page, "GetOption"));
            Ctl<TextBox>(page, "txtDetailFileTemplate").Text = Path.Combine(_dir, "模板.txt");
            Ctl<TextBox>(page, "txtSaveToFileName").Text = "${No}.txt";
            // With a row step of 2 only every other list row is used, so 1.txt must exist and
            // 2.txt must not.
            Ctl<NumericUpDown>(page, "nudListFileRowNoStep").Value = 2; // 递增行数
            BatchFillInLogic.GenerateDetailFiles((BatchFillInOption)Call(page, "GetOption"));
        }
        finally
        {
            Console.SetOut(stdout);
        }

        var second = Path.Combine(outDir, "2_李四.xlsx");
        // The log line shows that console output reached rtbLog and names the generated file.
        Assert.Contains("创建表单文件：" + second, log.Text);
        Assert.Equal("李四 cell", CellText(second, "李四表", 0, 1));
        // File 3 comes from the row after the empty one.
        Assert.True(File.Exists(Path.Combine(outDir, "3_王五.xlsx"))); // 跳过空行
        var sheet = NPoiUtils.OpenExcelFileForRead(second).GetSheetAt(0);
        Assert.Equal("李四 shape", ((XSSFSimpleShape)sheet.GetAllShapes().Single()).Text);
        Assert.Equal("李四 header", sheet.Header.Center);
        Assert.Equal("李四 comment", sheet.GetCellComment(0, 0).String.String);
        Assert.Equal("你好，张三（1）", File.ReadAllText(Path.Combine(outDir, "1.txt")));
        Assert.False(File.Exists(Path.Combine(outDir, "2.txt")));

        // 打开没有批量填表设置的配置文件
        page.GetType().GetField("_etkConfig", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(page, new EtkConfig());
        Call(page, "ShowConfigToForm");
        Assert.Equal(1, Ctl<NumericUpDown>(page, "nudListFileStartRowNo").Value);
    }

    [Fact]
    public void ExtensionScriptRunsOnEveryMatchedWorkbook()
    {
        // a has two sheets and b has one. The shipped script adds a sheet named 工作表一览 listing each
        // workbook's sheets.
        var a = Book("a.xlsx", ("S1", [["x"], ["y"]]), ("S2", [["z"]]));
        var b = Book("b.xlsx", ("S1", [["x"]]));
        var page = Page<ExecExtensionScriptTool>();
        var scripts = Ctl<DataGridView>(page, "dgvScriptFile");
        // The first row of the script grid is the shipped script, and selecting it decides which
        // script runs.
        Assert.Equal("添加工作表一览.csst", scripts.Rows[0].Cells[1].Value);
        scripts.Rows[0].Selected = true;
        Ctl<TextBox>(page, "txtExcelDir").Text = _dir;
        // EndWithString matches by file-name suffix, so both a.xlsx and b.xlsx are picked.
        Ctl<TextBox>(page, "txtFileNamePattern").Text = ".xlsx";
        Ctl<ComboBox>(page, "cboFileMatchType").SelectedItem = FileMatchType.EndWithString;
        var log = Ctl<RichTextBox>(page, "rtbLog");

        // Waits until the log has an end marker for both files, because the handler works on them
        // asynchronously.
        RunHandler(page, "btnExecute_Click", () => log.Text.Contains("结束:" + a) && log.Text.Contains("结束:" + b));
        Assert.Contains("已添加工作表：工作表一览", log.Text);
        // A2 of the new sheet lists S2, the second sheet of a, and B1 holds "2".
        Assert.Equal("S2", CellText(a, "工作表一览", 1, 0));
        Assert.Equal("2", CellText(a, "工作表一览", 0, 1));
    }

    [Fact]
    public void ExtensionScriptsRunInTurnOnEachFile()
    {
        var a = Book("a.xlsx", ("S1", [["x"]]));
        var second = Path.Combine(_dir, "写单元格.csst");
        // This script writes "ok" into C1 of the 工作表一览 sheet. That sheet exists only if the
        // shipped script already ran on the same WorkBook. The script saves through
        // CSharpScriptUtils.SaveWorkBook.
        File.WriteAllText(second, "WorkBook.GetSheet(\"工作表一览\").GetRow(0).CreateCell(2).SetCellValue(\"ok\");\nCSharpScriptUtils.SaveWorkBook(WorkBook, ExcelFile);");
        // The shipped script is loaded from the ExtensionScripts folder under the test's base
        // directory.
        var shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExtensionScripts", "添加工作表一览.csst");

        // DetailOptions run in list order on each matched file.
        CSharpScriptExecuteLogic.ExecuteCSharpScript(new CSharpScriptExecuteOption
        {
            ExcelDirectory = _dir, FileNamePattern = "a.xlsx",
            DetailOptions = [new() { ScriptFile = shipped }, new() { ScriptFile = second }]
        });
        // A1 "S1" comes from the first script and C1 "ok" from the second, which shows both ran,
        // in order, on a.xlsx.
        Assert.Equal(("S1", "ok"), (CellText(a, "工作表一览", 0, 0), CellText(a, "工作表一览", 0, 2)));
    }

    [Fact]
    public void TextSearchOpensAResultFileThroughExplorerExe()
    {
        // explorer.exe 由放在 PATH 最前面的脚本记录收到的参数
        var bin = Directory.CreateDirectory(Path.Combine(_dir, "bin")).FullName;
        // The fake explorer.exe appends all its arguments to this file. The test checks the file
        // to see what the page tried to open.
        var record = Path.Combine(_dir, "opened");
        File.WriteAllText(Path.Combine(bin, "explorer.exe"), $"#!/bin/sh\necho \"$*\" >> {record}\n");
        // The script has to be executable before a process launch can find and run it through
        // PATH.
        Process.Start("chmod", $"+x {bin}/explorer.exe").WaitForExit();
        var page = Page<TextSearchTool>();
        var grid = Ctl<DataGridView>(page, "dgvSearchResult");
        // A single result row whose WorkBook is the path the double-click should open.
        grid.DataSource = new[] { new ExcelSearchAreaResult { WorkBook = "/tmp/报表.xlsx" } }.ToList();
        // The column index is looked up by name because the double-click handler acts on the
        // file-name column.
        var column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Name == "colFileName").Index;

        var path = Environment.GetEnvironmentVariable("PATH");
        // bin is put first, joined with ':', so this script is found ahead of any other
        // explorer.exe on PATH.
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try
        {
            Call(page, "dgvSearchResult_CellDoubleClick", grid, new DataGridViewCellEventArgs(column, 0));
            // Waits up to 100 × 100 ms = 10 seconds for the launched script to write its record.
            for (var i = 0; i < 100 && !File.Exists(record); i++) Thread.Sleep(100);
        }
        finally
        {
            // PATH is restored even if the handler throws, so other tests see the original value.
            Environment.SetEnvironmentVariable("PATH", path);
        }
        // Trim strips the newline that echo appends.
        Assert.Equal("/tmp/报表.xlsx", File.ReadAllText(record).Trim());
    }

    [Fact]
    public void PrintExportsPdfPerWorkbookAndSheetAndPrintsThroughExcel()
    {
        // src holds a.xlsx with sheets S1 and 汇总, and src/sub holds b.xlsx with S1, so output must
        // mirror the folder layout.
        Directory.CreateDirectory(Path.Combine(_dir, "src", "sub"));
        var a = Book(Path.Combine("src", "a.xlsx"), ("S1", [["x"]]), ("汇总", [["y"]]));
        Book(Path.Combine("src", "sub", "b.xlsx"), ("S1", [["x"]]));
        var pdf = Path.Combine(_dir, "pdf");
        var page = Page<FilePrintTool>();
        var log = Ctl<RichTextBox>(page, "rtbLog");
        Ctl<TextBox>(page, "txtExcelDir").Text = Path.Combine(_dir, "src");
        Ctl<TextBox>(page, "txtFileNamePattern").Text = "xlsx";
        Ctl<RadioButton>(page, "rdoPrintToPdf").Checked = true;
        // With no PDF folder set, a run must only log a prompt asking for one.
        RunHandler(page, "btnPrint_Click", () => log.Text.Contains("请选择PDF文件保存目录。"));
        void Print()
        {
            // The log is cleared first, so the "打印结束。" the wait looks for comes from this run.
            log.Clear();
            RunHandler(page, "btnPrint_Click", () => log.Text.Contains("打印结束。"));
        }

        Ctl<TextBox>(page, "txtPdfSaveTo").Text = pdf;
        // Wildcard sheet matching with an empty sheet name gives one PDF per workbook, placed
        // under the same subfolders as the source files.
        Ctl<ComboBox>(page, "cboSheetMatchType").SelectedItem = FileMatchType.UseWildcard;
        Print();
        Assert.True(File.Exists(Path.Combine(pdf, "a.pdf")) && File.Exists(Path.Combine(pdf, "sub", "b.pdf")));

        Ctl<ComboBox>(page, "cboSheetMatchType").SelectedItem = FileMatchType.StartWithString;
        // StartWithString with a lower-case "s" matches S1 but not 汇总. Per-sheet files are named
        // book_sheet.pdf, so two such files exist across the folders.
        Ctl<TextBox>(page, "txtSheetName").Text = "s";
        Print();
        Assert.Equal(2, Directory.GetFiles(pdf, "*_S1.pdf", SearchOption.AllDirectories).Length);
        Assert.False(File.Exists(Path.Combine(pdf, "a_汇总.pdf")));

        // Printing instead of exporting logs each sheet sent to print. 汇总 must not appear in the
        // log because the sheet filter still applies.
        Ctl<RadioButton>(page, "rdoPrint").Checked = true;
        Print();
        Assert.Contains($"Excel stand-in: print {a} [S1] x1", log.Text);
        Assert.Contains($"开始打印 文件：{a} 工作表：S1", log.Text);
        Assert.DoesNotContain("汇总", log.Text);
    }

    /// <summary> 对选中单元格执行编辑辅助工具的单元格函数（MsExcelCellDataUtils） </summary>
    private static Range Do(string function, Range range, string param = null)
    {
        // The utility class is looked up by name in EditAssistTool's assembly, and the static
        // method is invoked with the range and optional parameter. Do returns the same range so
        // callers can read results from it at once.
        typeof(EditAssistTool).Assembly.GetType("MelteLin.Logics.MsExcelCellDataUtils").GetMethod(function)!.Invoke(null, [range, param]);
        return range;
    }

    /// <summary> Excel 中选中的单元格（替身）：各行的值 </summary>
    private static Range Grid(params object[][] rows) => new(rows.SelectMany((row, r) => row.Select((v, c) => new Range(r + 1, c + 1, v))));

    /// <summary>
    /// The values form one row: Grid receives them as a single row, so the cells are columns 1 to n
    /// of row 1.
    /// </summary>
    private static Range Cells(params object[] values) => Grid(values);

    /// <summary>
    /// Reads Value2 in the range's enumeration order, which is row by row as Grid built it.
    /// </summary>
    private static object[] Values(Range range) => range.Cast<Range>().Select(c => c.Value2).ToArray();

    /// <summary>
    /// Uses Color when it is set and otherwise the Pattern. A cell whose fill was cleared shows
    /// xlPatternNone, while a cell never touched shows null.
    /// </summary>
    private static object[] Colors(Range range) => range.Cast<Range>().Select(c => c.Interior.Color ?? c.Interior.Pattern).ToArray();

    [Fact]
    public void EditAssistMenusNeedExcelAndCellFunctionsChangeTheRange()
    {
        var page = Page<EditAssistTool>();
        var items = page.Controls.Find("flowLayoutPanelMain", true).Single().Controls.OfType<DropdownMenu>()
            .SelectMany(m => m.ContextMenuStrip.Items.OfType<ToolStripMenuItem>()).ToList();
        // The dropdown menus together offer 34 cell functions.
        Assert.Equal(34, items.Count);
        // Clicking every item with no Excel to talk to must not throw.
        items.ForEach(i => i.PerformClick()); // 没有运行中的 Excel：找不到选中单元格，什么也不做
        page.DoDispose();

        var text = Cells(" a B ", "x\ty z", 1.0);
        Do("ToUpperCase", text);
        Assert.Equal(new object[] { " A B ", "X\tY Z", 1.0 }, Values(text));
        Do("ToLowerCase", text);
        Do("TrimStart", text);
        Assert.Equal("a b ", Values(text)[0]);
        Do("TrimEnd", text);
        Assert.Equal("a b", Values(text)[0]);
        // TrimAllSpace removes tabs as well as spaces, so "x\ty z" becomes "xyz". Numbers are left
        // unchanged.
        Do("TrimAllSpace", text);
        Assert.Equal(new object[] { "ab", "xyz", 1.0 }, Values(text));

        var numbers = Cells(3.14159, "42", "abc");
        // The "@" text format turns numbers into their strings. General then parses numeric
        // strings back to doubles and leaves "abc" as it is.
        Do("ChangeRangeFormat", numbers, "@");
        Assert.Equal(new object[] { "3.14159", "42", "abc" }, Values(numbers));
        Do("ChangeRangeFormat", numbers, "General");
        Assert.Equal(new object[] { 3.14159, 42.0, "abc" }, Values(numbers));
        numbers.Cast<Range>().First().NumberFormat = "0.00";
        numbers.Cast<Range>().ElementAt(1).NumberFormat = "0%";
        // Values are rounded to what they display. "0.00" turns 3.14159 into 3.14, while 42 under
        // "0%" stays 42.0.
        Do("UpdateNumberScaleByDisplay", numbers);
        Assert.Equal(new object[] { 3.14, 42.0 }, Values(numbers).Take(2));
        var rank = Cells(5.0, 3.0, 5.0, "x");
        // Numbers get dense ascending ranks (3 → 1, both 5s → 2) as ints. The non-number "x" gets
        // null.
        Do("DisplayTheOrderOfNumber", rank);
        Assert.Equal(new object[] { 2, 1, 2, null }, Values(rank));

        var masks = Cells("13812345678");
        Do("MaskPhoneNo", masks);
        Do("MaskIdNo", rank = Cells("11010519491231002X"));
        // The phone number keeps its first three and last four digits. The ID keeps its first four
        // and last four characters, with ten asterisks in between.
        Assert.Equal(new object[] { "138****5678", "1101**********002X" }, Values(masks).Concat(Values(rank)));
        var link = Cells("/data/报表.xlsx");
        // The cell then shows only the file name, and its hyperlink points at the full path.
        Do("ConvertDataToLink", link);
        Assert.Equal("报表.xlsx", Values(link)[0]);
        Assert.Equal("/data/报表.xlsx", link.Cast<Range>().Single().Hyperlinks.Single().Address);

        var twoColumns = Grid([1.0, 1.0], [2.0, 3.0]);
        // COLUMN.SAME compares the two columns row by row. Row 1 (1, 1) is equal and both of its
        // cells are filled; row 2 (2, 3) differs and has its fill cleared.
        Do("HighlightTwoDataDiff", twoColumns, "COLUMN.SAME");
        Assert.Equal(new object[] { 255, 255, XlPatternNone, XlPatternNone }, Colors(twoColumns));
        var twoRows = Grid([1.0, 2.0], [1.0, 3.0]);
        // ROW.DIFF compares the two rows column by column. Column 2 (2 vs 3) differs and is
        // filled, while column 1 is cleared. Colors are listed row by row.
        Do("HighlightTwoDataDiff", twoRows, "ROW.DIFF");
        Assert.Equal(new object[] { XlPatternNone, 255, XlPatternNone, 255 }, Colors(twoRows));
        var oneColumn = Grid([1.0], [2.0]);
        // A single column has nothing to compare against, so no cell is touched.
        Do("HighlightTwoDataDiff", oneColumn, "COLUMN.SAME");
        Assert.Equal(new object[] { null, null }, Colors(oneColumn));
        var same = Cells(1.0, 1.0, 2.0, 3.0, 3.0, 3.0);
        // The same six values go through SAME and DIFF. The expected arrays fix each cell's color
        // in order, and cells left null were not touched.
        Do("HighlightSelectionAreaCell", same, "SAME");
        Assert.Equal(new object[] { 16776960, 16776960, null, 16750848, 16750848, 16750848 }, Colors(same));
        var diff = Cells(1.0, 1.0, 2.0, 3.0, 3.0, 3.0);
        Do("HighlightSelectionAreaCell", diff, "DIFF");
        Assert.Equal(new object[] { 16776960, 16776960, 16750848, null, null, null }, Colors(diff));
    }

    /// <summary>
    /// Boxed once so that object-array comparisons match the Pattern value the cells report.
    /// </summary>
    private static readonly object XlPatternNone = Microsoft.Office.Interop.Excel.XlPattern.xlPatternNone;

    [Fact]
    public void IdNumberFunctionsUseTheRegionTable()
    {
        const string id = "11010519491231002X";
        // Each function runs on its own fresh one-cell range holding the same ID.
        var results = new[] { "GetHomeTownById", "GetSexById", "GetBirthdayById", "GetAgeById" }.Select(f => Values(Do(f, Cells(id)))[0]);
        var today = DateTime.Today;
        // Age counts full years since the birthday, so it goes up by one only on 31 December.
        Assert.Equal(new object[] { "北京市市辖区朝阳区", "女", "1949年12月31日", today.Year - 1950 + (today.Month == 12 && today.Day == 31 ? 1 : 0) }, results);

        // In order: valid, changed check digit, unknown region code, month 13, and a wrong length
        // of 5 digits.
        var check = Cells(id, "110105194912310021", "990105194912310028", "110105194913310028", "12345");
        Do("CheckId", check);
        Assert.Equal(new object[] { "正确", "校验码不一致。", "地区码不存在！", "出生日期错误！", "位数错误(5)" }, Values(check));
        var old = Cells("110105491231002");
        // The 15-digit form must be widened to exactly the 18-digit id used above.
        Do("MigrationIdFrom15To18", old);
        Assert.Equal(id, Values(old)[0]);

        // Three empty cells are filled with generated numbers, and every one must then pass
        // CheckId.
        var random = Cells(null, null, null);
        Do("FillRandomIdNo", random);
        Do("CheckId", random);
        Assert.Equal(new object[] { "正确", "正确", "正确" }, Values(random));
    }

    [Fact]
    public void RandomFillsShufflesAndPicks()
    {
        // 52 empty cells in one row, two more than a single run may fill.
        var names = Cells(new object[52]);
        Do("FillRandomPeopleName", names);
        // Known names come from an embedded resource in HtbGlobalData's assembly. Each name must
        // appear there as a whole line ending in "\n".
        var known = new StreamReader(typeof(HtbGlobalData).Assembly.GetManifestResourceStream("ZendaDex.Com.Datas.PeopleName")).ReadToEnd();
        var picked = Values(names).Take(50).Cast<string>().ToList();
        Assert.Equal(50, picked.Distinct().Count(n => known.Contains(n + "\n")));
        // Cell 51 gets a notice that at most 50 names are generated per run, and cell 52 stays
        // empty.
        Assert.Equal(new object[] { "**一次最多生成50个姓名**", null }, Values(names).Skip(50));
        var phones = Cells(null, null);
        Do("FillRandomMobileNo", phones);
        // Every filled value must be 11 digits starting with 1 followed by 3 to 8.
        Assert.All(Values(phones), p => Assert.Matches("^1[3-8][0-9]{9}$", (string)p));

        var rows = Grid([1.0, "a"], [2.0, "b"], [3.0, "c"]);
        Do("RandomChangeRowOrder", rows);
        // Grouping values by index / 2 puts each row's two cells back together. The pairs 1a, 2b
        // and 3c must survive the shuffle, so rows move as a whole.
        Assert.Equal(new[] { "1a", "2b", "3c" }, Values(rows).Select((x, i) => (x, i)).GroupBy(t => t.i / 2, t => t.x).Select(r => string.Concat(r)).OrderBy(r => r));
        var columns = Grid([1.0, 2.0, 3.0], ["a", "b", "c"]);
        Do("RandomChangeColumnOrder", columns);
        var v = Values(columns);
        // v[c] and v[c + 3] are the two cells of column c, so each column must keep its pair.
        Assert.Equal(new[] { "1a", "2b", "3c" }, Enumerable.Range(0, 3).Select(c => $"{v[c]}{v[c + 3]}").OrderBy(c => c));
        var cells = Cells(1.0, 2.0, 3.0, 4.0);
        Do("RandomChangeCellOrder", cells);
        // Shuffling single cells keeps the same values, only in a different order.
        Assert.Equal(new object[] { 1.0, 2.0, 3.0, 4.0 }, Values(cells).OrderBy(x => x));

        using var form = new RandomChooseForm { NameList = ["甲", "乙", "丙"] };
        Ctl<NumericUpDown>(form, "nudPickNumber").Value = 2;
        Call(form, "btnPick_Click", null, EventArgs.Empty);
        // The first round draws 2 of the 3 names, and the result label separates them with spaces.
        Assert.Equal(("第1轮", 2), (Ctl<Label>(form, "lblPickTitle").Text, Ctl<Label>(form, "lblPickResult").Text.Split(' ').Length));
        Call(form, "btnPick_Click", null, EventArgs.Empty);
        // The second round can draw only the one name left, and then the pick button is disabled.
        Assert.Equal(("第2轮", 1, false), (Ctl<Label>(form, "lblPickTitle").Text, Ctl<Label>(form, "lblPickResult").Text.Split(' ').Length, Ctl<Button>(form, "btnPick").Enabled));
        // Column 1 of the source grid records the round in which each name was drawn.
        Assert.Equal(new[] { "第1轮被抽中", "第1轮被抽中", "第2轮被抽中" }, Ctl<DataGridView>(form, "dgvPickSource").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).OrderBy(s => s));
    }
}
