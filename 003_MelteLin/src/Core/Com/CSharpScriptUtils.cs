/*
 * Helper that extension scripts can call to write a workbook they changed to the given path via
 * the workbook's Save call.
 */
using MelteLin.Utils;
using NPOI.SS.UserModel;

namespace MelteLin.Core.Com;

/// <summary>
/// 扩展脚本（*.csst）可直接使用的工具方法
/// </summary>
public static class CSharpScriptUtils
{
    /// <summary>
    /// 将脚本修改后的工作簿保存到文件（执行逻辑本身不保存）
    /// </summary>
    public static void SaveWorkBook(IWorkbook workBook, string excelFile)
    {
        workBook.Save(excelFile);
    }
}
