/*
 * Runs Excel through COM interop: it starts a background Excel, opens workbooks, and reads the
 * selection of an Excel that is already running. Failures are logged and returned as null. Read
 * mode and same-value marking share one hooked Excel and two conditional-format fields.
 * SetMarkMode subscribes MarkSelection to SheetSelectionChange when the first mode turns on, and
 * unsubscribes when both are off. MarkSelection then redraws the marks on every selection change.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using NLog;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace MelteLin.Utils;

/// <summary>
/// 通过 Excel（互操作）处理文件，以及读取/标记正在运行的 Excel 中选中的单元格
/// </summary>
public static class MsExcelUtils
{
    private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

    /// <summary> 监视选择变化的 Excel（阅读模式或标示相同值开启时） </summary>
    private static Application? _markExcel;
    private static bool _readMode;
    private static bool _markSameCell;
    /// <summary>
    /// These are the formats added by the last MarkSelection call. They are kept so the next call
    /// can delete them before it draws new ones.
    /// </summary>
    private static FormatCondition? _readModeMark;
    private static FormatCondition? _sameCellMark;

    /// <summary>
    /// 在后台启动一个 Excel，无法启动时返回 null
    /// </summary>
    public static Application? NewExcelApplicationForBackground()
    {
        try
        {
            return new Application();
        }
        catch (Exception ex)
        {
            logger.Error(ex, "Excel启动失败。");
            return null;
        }
    }

    /// <summary>
    /// 打开Excel文件，无法打开时返回 null
    /// </summary>
    public static Workbook? OpenExcelFile(Application app, string file, bool updateLinks, bool readOnly)
    {
        try
        {
            // UpdateLinks：3 更新外部链接，0 不更新
            return app.Workbooks.Open(file, updateLinks ? 3 : 0, readOnly);
        }
        catch (Exception ex)
        {
            logger.Error(ex, "文件打开失败：" + file);
            return null;
        }
    }

    /// <summary>
    /// 正在运行的 Excel 中选中的单元格；没有运行中的 Excel 或选中的不是单元格时返回 null
    /// </summary>
    public static Range? GetUserSelectedCells()
    {
        // The cast gives null when Selection is not a Range, such as a chart or shape. The ?.
        // gives null when no Excel is running.
        return GetRunningExcel()?.Selection as Range;
    }

    /// <summary> 阅读模式（聚光灯）：高亮选中单元格所在的行和列 </summary>
    public static void OpenReadMode() => SetMarkMode(ref _readMode, true);

    public static void CloseReadMode() => SetMarkMode(ref _readMode, false);

    /// <summary> 标示与选中单元格值相同的单元格 </summary>
    public static void StartMarkSameCell() => SetMarkMode(ref _markSameCell, true);

    public static void StopMarkSameCell() => SetMarkMode(ref _markSameCell, false);

    private static Application? GetRunningExcel()
    {
        try
        {
            // This only attaches to an Excel that is already running; it never starts one.
            return (Application)Marshal.GetActiveObject("Excel.Application");
        }
        catch (Exception)
        {
            // 没有运行中的 Excel（Mono 下不支持 COM，抛出 NotImplementedException）
            return null;
        }
    }

    /// <summary>
    /// 开启/关闭一种标记模式；标记在下一次选择变化时画出，关闭时清除
    /// </summary>
    private static void SetMarkMode(ref bool mode, bool on)
    {
        mode = on;
        if (!on)
        {
            // Turning either mode off clears both marks, because MarkSelection with null deletes
            // every stored mark and returns. The other mode's mark comes back on the next
            // selection change.
            MarkSelection(null, null);
        }

        // Excel is hooked only once, so turning on the second mode just sets its flag. If no Excel
        // is running, _markExcel stays null and nothing is drawn until a mode is set again.
        if (_markExcel == null && (_readMode || _markSameCell))
        {
            _markExcel = GetRunningExcel();
            if (_markExcel != null)
            {
                _markExcel.SheetSelectionChange += MarkSelection;
            }
        }
        else if (_markExcel != null && !_readMode && !_markSameCell)
        {
            // The instance is dropped only when both modes are off, so a later call attaches to
            // whichever Excel is running then.
            _markExcel.SheetSelectionChange -= MarkSelection;
            _markExcel = null;
        }
    }

    /// <summary>
    /// 用条件格式标记选中单元格（先删除上一次的标记）
    /// </summary>
    private static void MarkSelection(object? sh, Range? target)
    {
        // Old marks are deleted first, so the sheet holds at most one format of each kind.
        _readModeMark?.Delete();
        _readModeMark = null;
        _sameCellMark?.Delete();
        _sameCellMark = null;
        if (sh is not Worksheet sheet || target == null)
        {
            return;
        }

        if (_readMode)
        {
            // For example, selecting C5 gives =OR(ROW()=5,COLUMN()=3), which is true across row 5
            // and column C. A multi-cell target uses its first cell.
            _readModeMark = sheet.Cells.FormatConditions.Add(XlFormatConditionType.xlExpression, Formula1: $"=OR(ROW()={target.Row},COLUMN()={target.Column})");
            _readModeMark.Interior.Color = 0xCCFFFF;
        }
        // This is skipped for an empty cell, so blank cells are not all marked. The absolute
        // reference compares every cell with the selected cell.
        if (_markSameCell && target.Value2 != null)
        {
            _sameCellMark = sheet.Cells.FormatConditions.Add(XlFormatConditionType.xlCellValue, XlFormatConditionOperator.xlEqual, $"=${ExcelUtils.IndexToColumn(target.Column)}${target.Row}");
            _sameCellMark.Interior.Color = 0x99FF99;
        }
    }
}
