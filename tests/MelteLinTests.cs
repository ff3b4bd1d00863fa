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
}
