/*
 * Applies configured edits in place to every matched Excel file with NPOI: cell values or
 * formulas, sheet names, and header or footer sections. UpdateCellData groups the settings by
 * sheet name, finds the target sheets and dispatches each setting by its area. It then
 * recalculates all formulas and writes the workbook back over the same path. GetConfigValue
 * decides what text a setting yields: the raw value, a formula without its leading "=", or that
 * formula's evaluated result. A failure on one file is logged and the next file is still
 * processed.
 */
using ClosedXML.Excel;

namespace MelteLin.Logics;

using MelteLin.Utils;

using NPOI.SS.UserModel;


public class ExcelCellDataUpdateLogic
{

    private static readonly NLog.ILogger logger = NLog.LogManager.GetCurrentClassLogger();

    #region 静态方法

    public static async Task UpdateCellDataAsync(ExcelDataUpdateOption configs)
    {
        await Task.Run(() => {

            UpdateCellData(configs);

        });
    }

    public static void UpdateCellData(ExcelDataUpdateOption configs)
    {

        var excelFiles = EtkFileUtils.GetExcelFiles(configs.SourceFileDirectory, configs.FileNamePattern, configs.ContainsSubDirectory, false);

        foreach (var file in excelFiles)
        {
            try
            {
                logger.Info("开始修改文件:" + file);

                var workbook = NPoiUtils.OpenExcelFileForRead(file);

                // One evaluator is shared by every edit in the workbook, so results computed for
                // later settings see cells changed by earlier ones.
                var formulaEvaluator = workbook.GetCreationHelper().CreateFormulaEvaluator();

                // Groups are handled in order of first appearance, and each sheet lookup happens
                // when its group is reached, so a rename in an earlier group changes which sheet a
                // later group's name finds.
                foreach (var cellSettingGroup in configs.CellDataUpdateSettings.GroupBy(x => x.SheetName))
                {
                    var sheetName = cellSettingGroup.Key;

                    var targetSheets = new List<ISheet>();
                    // ComConst.All selects every worksheet; a named sheet that doesn't exist is
                    // skipped without any message.
                    if (sheetName == ComConst.All)
                    {
                        targetSheets.AddRange(workbook.GetWorkSheets());
                    }
                    else
                    {
                        var targetSheet = workbook.GetSheet(sheetName);
                        if (targetSheet != null) {
                            targetSheets.Add(targetSheet);
                        }
                    }

                    foreach (var sheet in targetSheets)
                    {

                        foreach (var cellCfg in cellSettingGroup)
                        {

                            if (cellCfg.ExcelArea == ExcelArea.Cells)
                            {

                                UpdateCellValue(formulaEvaluator, sheet, cellCfg);

                            }
                            else if (cellCfg.ExcelArea == ExcelArea.SheetName)
                            {
                                sheet.SetSheetName(GetConfigValue(formulaEvaluator, sheet, cellCfg));
                            }
                            else if (cellCfg.ExcelArea == ExcelArea.Header || cellCfg.ExcelArea == ExcelArea.Footer)
                            {

                                UpdateHeaderAndFooterValue(formulaEvaluator, sheet, cellCfg);

                            }


                        }
                    }

                }

                // Recomputes every formula so the cached results written to the file match the
                // edited values.
                formulaEvaluator.EvaluateAll();

                // FileMode.Create truncates the source file and replaces its contents with the
                // edited workbook.
                using (var sw = new FileStream(file, FileMode.Create))
                {

                    workbook.Write(sw, false);

                    workbook.Close();

                    logger.Info("文件修改成功:" + file);

                }



            }
            catch (Exception ex)
            {

                logger.Error("文件修改失败:" + file);
                logger.Error(ex);
            }
        }

    }

    private static void UpdateHeaderAndFooterValue(IFormulaEvaluator formulaEvaluator, ISheet sheet, DataUpdateDetailOption cellCfg)
    {
        IHeaderFooter header;
        if (cellCfg.ExcelArea == ExcelArea.Header)
        {
            header = sheet.Header;
        }
        else
        {
            header = sheet.Footer;
        }

        var value = GetConfigValue(formulaEvaluator, sheet, cellCfg);

        // Matching is exact and case-sensitive; any other Address, including "Center" or a
        // misspelling, writes the center section.
        if (string.Equals(cellCfg.Address, "Left"))
        {
            header.Left = value;
        }
        else if (string.Equals(cellCfg.Address, "Right"))
        {
            header.Right = value;
        }
        else
        {
            header.Center = value;
        }
    }

    private static void UpdateCellValue(IFormulaEvaluator formulaEvaluator, ISheet sheet, DataUpdateDetailOption cellCfg)
    {

        var cell = sheet.GetOrCreateCell(cellCfg.Address);

        var value = GetConfigValue(formulaEvaluator, sheet, cellCfg);

        // The formula text arrives here without a leading "=", which is the form NPOI's
        // SetCellFormula takes.
        if (cellCfg.DataCtgr == CellDataCtgr.Formular)
        {

            cell.SetCellType(CellType.Formula);

            cell.SetCellFormula(value);
        }
        else
        {

            cell.SetCellValue(value);
        }

        // 通知计算器单元格已修改，之后的公式计算使用新值
        formulaEvaluator.NotifyUpdateCell(cell);
    }

    /// <summary>
    /// Example: DataValue "=A1*2" gives "A1*2" for Formular, the evaluated result as text for
    /// FormularCalculateResult, and "=A1*2" unchanged for Text. A calculated result is then stored
    /// by the caller as a plain value, not as a formula.
    /// </summary>
    private static string GetConfigValue(IFormulaEvaluator formulaEvaluator, ISheet sheet, DataUpdateDetailOption cellCfg)
    {
        if (cellCfg.DataCtgr == CellDataCtgr.Formular)
        {
            return cellCfg.FormatedDataValue;
        }
        else if (cellCfg.DataCtgr == CellDataCtgr.FormularCalculateResult)
        {
            return EvaluateFormula(formulaEvaluator, sheet, cellCfg.FormatedDataValue);
        }
        else
        {
            return cellCfg.DataValue;
        }
    }

    /// <summary>
    /// Evaluates a formula in the context of the given sheet. It places the formula in column B of
    /// a temporary row below the last used row, reads the result as a string, and then removes that
    /// row so the sheet is left as it was.
    /// </summary>
    public static string EvaluateFormula(IFormulaEvaluator formulaEvaluator, ISheet sheet, string formula)
    {

        var row = sheet.CreateRow(sheet.LastRowNum + 1);

        var cell = row.CreateCell(1);

        cell.CellFormula = formula;

        var result = NPoiUtils.GetValueAsString(formulaEvaluator.Evaluate(cell));

        sheet.RemoveRow(row);

        return result;

    }

    #endregion

}

public class ExcelDataUpdateOption
{

    #region BaseInfo

    public string SourceFileDirectory { get; set; } = string.Empty;

    public string FileNamePattern { get; set; } = string.Empty;

    public bool ContainsSubDirectory { get; set; } 

    #endregion


    public List<DataUpdateDetailOption> CellDataUpdateSettings { get; set; } = new List<DataUpdateDetailOption>();

    public IEnumerable<string> Validate()
    {
        if (string.IsNullOrEmpty(this.SourceFileDirectory))
        {
            yield return "请选择文件目录。";
        }

        if (string.IsNullOrEmpty(FileNamePattern))
        {
            yield return "请输入文件名格式。";
        }

        // Per-item messages are checked only when at least one setting exists, and they don't say
        // which item they came from.
        if (!this.CellDataUpdateSettings.Any())
        {
            yield return "请设置数据修改规则。";
        }
        else
        {

            foreach (var item in this.CellDataUpdateSettings)
            {
                foreach (var err in item.Validate())
                {
                    yield return err;
                }
            }

        }
    }
}

public class DataUpdateDetailOption
{

    public string SheetName { get; set; }

    public ExcelArea ExcelArea { get; set; }

    public string Address { get; set; }

    public CellDataCtgr DataCtgr {get; set; }

    /// <summary>
    /// Strips at most one leading "=" for the two formula categories, so "=SUM(A1:A3)" becomes
    /// "SUM(A1:A3)"; Text values are returned untouched.
    /// </summary>
    public string FormatedDataValue {

        get {

            if (this.DataCtgr == CellDataCtgr.Formular || DataCtgr == CellDataCtgr.FormularCalculateResult)
            {
                // 去掉开头的等号
                if (this.DataValue.StartsWith("="))
                {
                    return this.DataValue.Substring(1);
                }
                else
                {
                    return this.DataValue;
                }
            }
            else
            {
                return this.DataValue;
            }
        
        }
    }

    public string DataValue { get; set; } = string.Empty;

    /// <summary>
    /// A new dictionary is built on every read, which lets CellDataCtgrsWithoutFormular remove an
    /// entry without changing later reads of this list.
    /// </summary>
    public static Dictionary<CellDataCtgr, string> CellDataCtgrs {
        get {

            return new Dictionary<CellDataCtgr, string>() {

                { CellDataCtgr.Text, "文字值"},
                { CellDataCtgr.FormularCalculateResult, "公式计算结果"},
                { CellDataCtgr.Formular, "计算公式"},
            };
        }
    }

    public static Dictionary<CellDataCtgr, string> CellDataCtgrsWithoutFormular {

        get {

            var all = CellDataCtgrs;

            all.Remove(CellDataCtgr.Formular);

            return all;
        }
    }

    public IEnumerable<string> Validate()
    {

        if (string.IsNullOrEmpty(this.SheetName))
        {
            yield return "请输入工作表名称。";
        }

        // A sheet-name edit has no address, so only the other areas require one.
        if (string.IsNullOrEmpty(this.Address) && this.ExcelArea != ExcelArea.SheetName) {
            yield return "请输入位置。";
        }

        if (string.IsNullOrEmpty(this.DataValue))
        {
            yield return "请输入修改后数据。";
        }

    }
}
