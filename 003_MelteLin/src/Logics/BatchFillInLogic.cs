/*
 * Produces one output file per data row of a list workbook by filling ${name} placeholders in a
 * template. ReadListData turns each used row of the list sheet into a name-to-text dictionary
 * using the configured column mappings. ReplaceVarToValue substitutes those values into template
 * text and into the output file name pattern. An .xlsx template is opened once: its cells, shapes,
 * headers and footers, comments and sheet names that hold placeholders are collected with their
 * original text, then rewritten and saved for each row. Any other template is read as text and
 * replaced whole for each row.
 */
namespace MelteLin.Logics;

using System.Text;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NLog;

using MelteLin.Utils;

public static class BatchFillInLogic
{

    private static readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Runs GenerateDetailFiles on the thread pool; its list of created paths, or any exception it
    /// throws, comes back through the await.
    /// </summary>
    public static async Task<List<string>> GenerateDetailFilesAsync(BatchFillInOption options)
    {

        return await Task.Run(() => {

            return GenerateDetailFiles(options);

        });

    }

    public static List<string> GenerateDetailFiles(BatchFillInOption options)
    {

        // Only an .xlsx extension selects the workbook path; .xls and every other extension are
        // treated as plain text.
        if (options.IsExcelTemplate)
        {
            return GenerateExcelDetailFiles(options);
        }
        else
        {
            return GenerateTextDetailFiles(options);
        }

    }

    public static List<string> GenerateExcelDetailFiles(BatchFillInOption options)
    {
        var createdFiles = new List<string>();

        logger.Info("模板:" + options.DetailFileTemplate);
        IWorkbook template = NPoiUtils.OpenExcelFileForRead(options.DetailFileTemplate);

        var allCells = NPoiUtils.GetAllCells(template);

        // A loose test: the text only needs to contain "${" and "}" somewhere, not a well-formed
        // placeholder; text that matches no key is simply left alone by the later replacement.
        Func<string, bool> hasVar = (oriStr) => {

            return oriStr.Contains("${") && oriStr.Contains("}");

        };

        // 单元格
        var cells = allCells
                    .Where(c => {

                        // Formula cells are left out so their formulas are never overwritten with
                        // plain text.
                        if (c.CellType == CellType.Formula) {
                            return false;
                        }

                        var cellStr = c.ToString() ?? string.Empty;

                        return hasVar(cellStr);

                    })
                    .Select(x => {

                        // The original text is kept beside each cell because the same cell object
                        // is overwritten for every data row, so each row's replacement starts from
                        // the saved template text and not from the previous row's result. Example:
                        // a cell holding "${Name}" becomes "A" for the first row and "B" for the
                        // second, rather than staying "A".
                        return (x, x.ToString() ?? string.Empty);

                    })
                    .ToList();


        // 图形
        var shapes = NPoiUtils.GetAllSimpleShapes(template)
                      .Where(s => {

                            return hasVar(s.Text);

                      })
                      .Select(s => {

                            return (s, s.Text);

                      })
                      .ToList();

        // 页眉页脚
        var headerFooters = NPoiUtils.GetAllHeaderFooters(template)
                              .Where(s => hasVar(s.Left) || hasVar(s.Center) || hasVar(s.Right))
                              .Select(s => (s, s.Left, s.Center, s.Right))
                              .ToList();


        // 批注
        var comments = NPoiUtils.GetAllCellComments(template)
                            .Where(s => hasVar(s.String.String))
                            .Select(s => (s, s.String.String))
                            .ToList();


        // 表格名
        var sheets = template.GetWorkSheets()
                        .Where(s => hasVar(s.SheetName))
                        .Select(x => (x, x.SheetName))
                        .ToList();

        // ReadListData runs once here, and every row reuses the single in-memory template, so each
        // object collected above is reset from its saved text before the workbook is written.
        foreach (var dataRow in ReadListData(options))
        {

            // 修改单元格
            foreach (var c in cells)
            {
                c.Item1.SetCellValue(ReplaceVarToValue(c.Item2, dataRow));
            }

            // 修改图形
            foreach (var s in shapes)
            {
                s.Item1.SetText(ReplaceVarToValue(s.Item2, dataRow));
            }

            // 修改页眉页脚
            foreach (var s in headerFooters)
            {
                // All three parts are rewritten even if only one held a placeholder; parts without
                // one come back unchanged from ReplaceVarToValue.
                s.Item1.Left = ReplaceVarToValue(s.Item2, dataRow);
                s.Item1.Center = ReplaceVarToValue(s.Item3, dataRow);
                s.Item1.Right = ReplaceVarToValue(s.Item4, dataRow);
            }

            // 修改批注
            foreach (var s in comments)
            {
                s.Item1.String = new XSSFRichTextString(ReplaceVarToValue(s.Item2, dataRow));
            }

            // 修改工作表
            foreach (var s in sheets)
            {
                // Renaming starts from the original sheet-name pattern each time, so the name
                // follows the current row instead of building on the last one.
                s.Item1.SetSheetName(ReplaceVarToValue(s.Item2, dataRow));
            }

            string newFile = GetSaveToFileName(options, dataRow);
            // FileMode.Create replaces an existing file, so two rows producing the same file name
            // leave only the later row's output.
            using (FileStream sw = new FileStream(newFile, FileMode.Create))
            {
                template.Write(sw, false);

                createdFiles.Add(newFile);

                logger.Info("创建表单文件：" + newFile);
            }
        }
        template.Close();

        return createdFiles;

    }

    /// <summary>
    /// Rows are read from ListFileDataStartRowNo (1-based) up to the sheet's last row, stepping by
    /// ListFileDataRowNoStepIncrese. Example: start 2 and step 3 read zero-based rows 1, 4, 7 and
    /// so on. Each kept row maps every non-formula item's ItemName to the text of its column, or to
    /// null when the cell is absent.
    /// </summary>
    public static List<Dictionary<string, string>> ReadListData(BatchFillInOption options)
    {

        logger.Info("一览文件:" + options.ListFile);

        var dataRows = new List<Dictionary<string, string>>();

        var sheet = NPoiUtils.OpenExcelFileForRead(options.ListFile).GetSheet(options.ListFileWorkSheetName);

        var startRowIndex = options.ListFileDataStartRowNo - 1;
        var lastRowIndex = sheet.LastRowNum;
        for (var i = startRowIndex; i <= lastRowIndex; i = i + options.ListFileDataRowNoStepIncrese)
        {

            // An empty row gives null here and is skipped.
            var row = sheet.GetRow(i);
            if (row is null)
            {
                continue;
            }

            var dataRow = new Dictionary<string, string>();

            // Items whose setting starts with "=" add nothing to the row, so their placeholders
            // stay as written in the output.
            foreach (var n in options.DetailOption)
            {

                if (n.IsFormular == false)
                {
                    // NPOI's GetCell takes a zero-based index, hence the subtraction.
                    // Dictionary.Add throws on a repeated ItemName, which aborts the whole read.
                    var colIndex = ExcelUtils.ColumnToIndex(n.ListFileColumnNameOrFormular) - 1;
                    dataRow.Add(n.ItemName, row.GetCell(colIndex)?.ToString());
                }

            }

            dataRows.Add(dataRow);

        }

        return dataRows;
    }

    private static string GetSaveToFileName(BatchFillInOption options, Dictionary<string, string> rowData)
    {

        // Example: pattern "${Name}.xlsx" with Name = "A" gives "A.xlsx", which is then joined
        // onto SaveToDirectory.
        var fileName = ReplaceVarToValue(options.SaveToFileNamePattern, rowData);

        return Path.Combine(options.SaveToDirectory, fileName);
    }

    /// <summary>
    /// Replaces each "${key}" with its value, one key at a time in dictionary order. A null value
    /// removes the placeholder, and placeholders with no matching key are left in place. Because
    /// replacement is sequential, a value that itself contains "${otherKey}" can be expanded by a
    /// later key.
    /// </summary>
    private static string ReplaceVarToValue(string oriText, Dictionary<string, string> rowData)
    {

        var resultStr = oriText;

        foreach (var data in rowData)
        {

            resultStr = resultStr.Replace("${" + data.Key + "}", data.Value);

        }


        return resultStr;
    }

    #region 文本模板

    public static List<string> GenerateTextDetailFiles(BatchFillInOption options)
    {

        var createdFiles = new List<string>();

        // The encoding name is resolved by Encoding.GetEncoding and is used both to read the
        // template and to write each result.
        var encoding = Encoding.GetEncoding(options.TextFileEncoding);

        var template = File.ReadAllText(options.DetailFileTemplate, encoding);

        var dataRows = ReadListData(options);

        foreach (var dataRow in dataRows)
        {

            var detail = ReplaceVarToValue(template, dataRow);

            var newFile = GetSaveToFileName(options, dataRow);
            File.WriteAllText(newFile, detail, encoding);

            createdFiles.Add(newFile);
        }

        return createdFiles;

    }

    #endregion

}

public class BatchFillInOption
{

    #region 一览文件

    public string ListFile { get; set; }

    public string ListFileWorkSheetName { get; set; }

    /// <summary>
    /// 1-based row number of the first data row; the default of 2 skips a single header row.
    /// </summary>
    public int ListFileDataStartRowNo { get; set; } = 2;

    public int ListFileDataRowNoStepIncrese { get; set; } = 1;

    #endregion

    #region 生成文件配置

    public string DetailFileTemplate { get; set; }

    public bool IsExcelTemplate {
        // Derived from the template path, ignoring case; reading it while DetailFileTemplate is
        // null throws.
        get {
            return DetailFileTemplate.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase);
        }
    }

    public string TextFileEncoding { get; set; } = "UTF-8";

    public string SaveToDirectory { get; set; }
    public string SaveToFileNamePattern { get; set; }

    public List<BatchFillInItemOption> DetailOption { get; set; } = new List<BatchFillInItemOption>();

    #endregion

    /// <summary>
    /// Reports each missing required setting as a message instead of throwing; the generators above
    /// don't call it themselves.
    /// </summary>
    public IEnumerable<string> Validate()
    {

        if (string.IsNullOrEmpty(ListFile))
        {
            yield return "请选择一览文件。";
        }

        if (string.IsNullOrEmpty(ListFileWorkSheetName)) {
            yield return "请输入一览文件工作表名。";
        }

        if (string.IsNullOrEmpty(DetailFileTemplate)) {
            yield return "请选择模板文件。";
        }

        if (string.IsNullOrEmpty(SaveToDirectory))
        {
            yield return "请选择明细文件保存目录。";
        }

        if (string.IsNullOrEmpty(SaveToFileNamePattern))
        {
            yield return "请选择明细文件名称。";
        }

    }
}

public class BatchFillInItemOption
{

    public string ListFileColumnNameOrFormular { get;set; }

    public bool IsFormular {
        get {
            return ListFileColumnNameOrFormular?.StartsWith("=") ?? false;
        }
    }

    public string ItemName { get;set; }

}
