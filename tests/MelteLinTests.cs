using System.Data;
using System.Diagnostics;
using System.Reflection;
using FileAssistant;
using FileAssistant.FenratraControls;
using MelteLin.Logics;
using MelteLin.Tools;
using MelteLin.Utils;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using ZendaDex.Com.ObdevikControls;

namespace Toolbox.Tests;

public class MelteLinTests : IDisposable
{
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "meltelin-" + Guid.NewGuid().ToString("N"));
    private readonly MainForm _form = new();

    public MelteLinTests() => Directory.CreateDirectory(_dir);

    public void Dispose()
    {
        _form.Dispose();
        Directory.Delete(_dir, true);
    }

    private T Page<T>() where T : BaseToolPage => _form.Controls.OfType<TreeView>().Single().Nodes.Cast<TreeNode>()
        .SelectMany(g => g.Nodes.Cast<MenuTreeNode>()).Select(n => n.ToolPage).OfType<T>().Single();

    private static T Ctl<T>(Control page, string name) => page.Controls.Find(name, true).OfType<T>().Single();

    private static object Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(target, args);

    /// <summary> 工作簿：每个工作表为 (名称, 各行单元格值) </summary>
    private string Book(string name, params (string Sheet, object[][] Rows)[] sheets)
    {
        var wb = new XSSFWorkbook();
        foreach (var (sheetName, rows) in sheets)
        {
            var sheet = wb.CreateSheet(sheetName);
            for (var r = 0; r < rows.Length; r++)
            for (var c = 0; c < rows[r].Length; c++)
            {
                var cell = sheet.GetOrCreateCell(r, c);
                if (rows[r][c] is double d) cell.SetCellValue(d);
                else cell.SetCellValue((string)rows[r][c]);
            }
        }
        var path = Path.Combine(_dir, name);
        wb.Save(path);
        return path;
    }

    /// <summary> 单元格、形状、批注、页眉、页脚和工作表名中都有 text 的工作簿 </summary>
    private string RichBook(string name, string text)
    {
        var path = Book(name, (text + "表", [["no", text + " cell"]]));
        var wb = NPoiUtils.OpenExcelFileForWrite(path);
        var sheet = (XSSFSheet)wb.GetSheetAt(0);
        var drawing = (XSSFDrawing)sheet.CreateDrawingPatriarch();
        drawing.CreateSimpleShape(new XSSFClientAnchor(0, 0, 0, 0, 3, 3, 5, 5)).SetText(text + " shape");
        var comment = drawing.CreateCellComment(new XSSFClientAnchor(0, 0, 0, 0, 1, 1, 3, 3));
        comment.String = new XSSFRichTextString(text + " comment");
        sheet.GetRow(0).GetCell(0).CellComment = comment;
        sheet.Header.Center = text + " header";
        sheet.Footer.Right = text + " footer";
        wb.Save(path);
        return path;
    }

    private static string CellText(string path, string sheet, int row, int col) =>
        NPoiUtils.OpenExcelFileForRead(path).GetSheet(sheet).GetRow(row).GetCell(col).GetValueAsString();

    /// <summary>
    /// 像单击按钮一样运行页面的 async void 处理程序（控制台输出显示在页面的日志框中），直到 done 成立。
    /// </summary>
    private static void RunHandler(BaseToolPage page, string handler, Func<bool> done)
    {
        var stdout = Console.Out;
        var context = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        try
        {
            Call(page, handler, null, EventArgs.Empty);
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
        var hit = RichBook("报表1.xlsx", "Apple");
        Book("报表2.xlsx", ("S", [["pear"]]));
        RichBook("other.xlsx", "Apple");
        var page = Page<TextSearchTool>();
        Ctl<TextBox>(page, "txtExcelDir").Text = _dir;
        Ctl<TextBox>(page, "txtFileNamePattern").Text = "报表";
        Ctl<TextBox>(page, "txtSearchText").Text = "apple";
        Ctl<TextBox>(page, "txtReplaceText").Text = "Kiwi";

        var option = (ExcelSearchOption)Call(page, "GetOption");
        Assert.Equal("*报表*", option.FileNamePattern);
        var result = ExcelSearchLogic.SearchText(option);
        Assert.All(result.MatchAreas, m => Assert.Equal(hit, m.WorkBook));
        Assert.Equal(new[] { "单元格", "工作表名称", "图形", "批注", "页眉", "页脚" }, result.MatchAreas.Select(m => m.DisplayMatchArea));
        Assert.Equal("A1", result.MatchAreas[3].Address);

        // 替换区分大小写（string.Replace）
        option.SearchText = "Apple";
        option.IsReplace = true;
        ExcelSearchLogic.SearchText(option);
        Assert.Equal("Kiwi cell", CellText(hit, "Kiwi表", 0, 1));
        var shape = (XSSFSimpleShape)NPoiUtils.OpenExcelFileForRead(hit).GetSheetAt(0).GetAllShapes().Single();
        Assert.Equal("Kiwi shape", shape.Text);

        var config = Path.Combine(_dir, "search.etk");
        new EtkConfig { ExcelSearchOption = option }.Save(config);
        Call(page, "tsmiClearConfig_Click", null, EventArgs.Empty);
        Assert.Equal("", Ctl<TextBox>(page, "txtSearchText").Text);
        page.GetType().GetField("_etkConfig", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(page, EtkConfig.Load(config));
        Call(page, "ShowConfigToForm");
        Assert.Equal("Apple", Ctl<TextBox>(page, "txtSearchText").Text);
        Assert.Equal(_dir, Ctl<TextBox>(page, "txtExcelDir").Text);
    }

    [Fact]
    public void DataCollectMakesOneRowPerFile()
    {
        Book("a.xlsx", ("S1", [["x", 10.0], ["y", 5.0]]));
        Book("b.xlsx", ("S1", [["x", 7.0], ["y", 1.0]]), ("S2", [["z"]]));
        var page = Page<DataCollectTool>();
        Ctl<TextBox>(page, "txtExcelDir").Text = _dir;
        Ctl<ComboBox>(page, "cboFileMatchType").SelectedItem = FileMatchType.UseWildcard;
        Ctl<TextBox>(page, "txtFileNamePattern").Text = "*.xlsx";
        var rules = Ctl<DataGridView>(page, "dgvDataCollectConfig");
        rules.Rows.Add("S1", "B1", "数量");
        rules.Rows.Add("S1", "=SUM(B1:B2)", "合计");
        rules.Rows.Add("S2", "A1", "备注");

        var data = ExcelDataCollecteLogic.CollectData((ExcelDataCollectOption)Call(page, "GetOption"));
        Assert.Equal(new[] { "a.xlsx|10|15|", "b.xlsx|7|8|z" }, data.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).OrderBy(s => s));

        var saved = Path.Combine(_dir, "一览.xlsx");
        data.TableName = "一览";
        NPoiUtils.SaveDataToFile(data, saved);
        Assert.Equal("合计", CellText(saved, "一览", 0, 2));
    }

    [Fact]
    public void BatchFillInMakesOneFilePerListRow()
    {
        var list = Book("名单.xlsx", ("名单", [["编号", "姓名"], ["1", "张三"], ["2", "李四"]]));
        var template = RichBook("模板.xlsx", "${Name}");
        File.WriteAllText(Path.Combine(_dir, "模板.txt"), "你好，${Name}（${No}）");
        var outDir = Directory.CreateDirectory(Path.Combine(_dir, "out")).FullName;
        var page = Page<BatchFillInTool>();
        Ctl<TextBox>(page, "txtListFile").Text = list;
        Ctl<TextBox>(page, "txtListFileSheet").Text = "名单";
        Ctl<TextBox>(page, "txtDetailFileTemplate").Text = template;
        Ctl<TextBox>(page, "txtSaveToDirectory").Text = outDir;
        Ctl<TextBox>(page, "txtSaveToFileName").Text = "${No}_${Name}.xlsx";
        Ctl<DataGridView>(page, "dgvFillInFormConfig").Rows.Add("A", "No");
        Ctl<DataGridView>(page, "dgvFillInFormConfig").Rows.Add("b", "Name");
        var log = Ctl<RichTextBox>(page, "rtbLog");

        var stdout = Console.Out;
        try
        {
            LogBoxUtils.SetConsoleOutput(log);
            BatchFillInLogic.GenerateDetailFiles((BatchFillInOption)Call(page, "GetOption"));
            Ctl<TextBox>(page, "txtDetailFileTemplate").Text = Path.Combine(_dir, "模板.txt");
            Ctl<TextBox>(page, "txtSaveToFileName").Text = "${No}.txt";
            BatchFillInLogic.GenerateDetailFiles((BatchFillInOption)Call(page, "GetOption"));
        }
        finally
        {
            Console.SetOut(stdout);
        }

        var second = Path.Combine(outDir, "2_李四.xlsx");
        Assert.Contains("创建表单文件：" + second, log.Text);
        Assert.Equal("李四 cell", CellText(second, "李四表", 0, 1));
        var sheet = NPoiUtils.OpenExcelFileForRead(second).GetSheetAt(0);
        Assert.Equal("李四 shape", ((XSSFSimpleShape)sheet.GetAllShapes().Single()).Text);
        Assert.Equal("李四 header", sheet.Header.Center);
        Assert.Equal("李四 comment", sheet.GetCellComment(0, 0).String.String);
        Assert.Equal("你好，张三（1）", File.ReadAllText(Path.Combine(outDir, "1.txt")));
    }

    [Fact]
    public void ExtensionScriptRunsOnEveryMatchedWorkbook()
    {
        var a = Book("a.xlsx", ("S1", [["x"], ["y"]]), ("S2", [["z"]]));
        Book("b.xlsx", ("S1", [["x"]]));
        var page = Page<ExecExtensionScriptTool>();
        var scripts = Ctl<DataGridView>(page, "dgvScriptFile");
        Assert.Equal("添加工作表一览.csst", scripts.Rows[0].Cells[1].Value);
        scripts.Rows[0].Selected = true;
        Ctl<TextBox>(page, "txtExcelDir").Text = _dir;
        Ctl<TextBox>(page, "txtFileNamePattern").Text = ".xlsx";
        Ctl<ComboBox>(page, "cboFileMatchType").SelectedItem = FileMatchType.EndWithString;
        var log = Ctl<RichTextBox>(page, "rtbDataUpdateLog");

        RunHandler(page, "btnExecute_Click", () => log.Text.Contains("结束:" + a));
        Assert.Contains("已添加工作表：工作表一览", log.Text);
        Assert.Equal("S2", CellText(a, "工作表一览", 1, 0));
        Assert.Equal("2", CellText(a, "工作表一览", 0, 1));
    }

    [Fact]
    public void PrintExportsPdfPerWorkbookAndSheetAndPrintsThroughExcel()
    {
        Directory.CreateDirectory(Path.Combine(_dir, "src", "sub"));
        var a = Book(Path.Combine("src", "a.xlsx"), ("S1", [["x"]]), ("汇总", [["y"]]));
        Book(Path.Combine("src", "sub", "b.xlsx"), ("S1", [["x"]]));
        var pdf = Path.Combine(_dir, "pdf");
        var page = Page<FilePrintTool>();
        var log = Ctl<RichTextBox>(page, "rtbLog");
        Ctl<TextBox>(page, "txtExcelDir").Text = Path.Combine(_dir, "src");
        Ctl<TextBox>(page, "txtFileNamePattern").Text = "xlsx";
        Ctl<RadioButton>(page, "rdoPrintToPdf").Checked = true;
        RunHandler(page, "btnPrint_Click", () => log.Text.Contains("请选择PDF文件保存目录。"));

        Ctl<TextBox>(page, "txtPdfSaveTo").Text = pdf;
        Ctl<ComboBox>(page, "cboSheetMatchType").SelectedItem = FileMatchType.UseWildcard;
        RunHandler(page, "btnPrint_Click", () => log.Text.Contains("打印结束。"));
        Assert.True(File.Exists(Path.Combine(pdf, "a.pdf")) && File.Exists(Path.Combine(pdf, "sub", "b.pdf")));

        Ctl<ComboBox>(page, "cboSheetMatchType").SelectedItem = FileMatchType.StartWithString;
        Ctl<TextBox>(page, "txtSheetName").Text = "s";
        RunHandler(page, "btnPrint_Click", () => Directory.GetFiles(pdf, "*_S1.pdf", SearchOption.AllDirectories).Length == 2);
        Assert.False(File.Exists(Path.Combine(pdf, "a_汇总.pdf")));

        log.Clear();
        Ctl<RadioButton>(page, "rdoPrint").Checked = true;
        RunHandler(page, "btnPrint_Click", () => log.Text.Contains("打印结束。"));
        Assert.Contains($"Excel stand-in: print {a} [S1] x1", log.Text);
        Assert.Contains($"开始打印 文件：{a} 工作表：S1", log.Text);
        Assert.DoesNotContain("汇总", log.Text);
    }
}
