/*
 * Extension listing a sheet's drawing shapes; non-XSSF sheets, or a null drawing patriarch, yield
 * an empty collection.
 */
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace MelteLin.Utils;

public static partial class NPoiUtils
{
    /// <summary>
    ///     获取该工作表中的所有形状
    /// </summary>
    /// <returns>没有形状时返回空列表</returns>
    public static IEnumerable<IShape> GetAllShapes(this ISheet sheet)
    {
        return (sheet as XSSFSheet)?.GetDrawingPatriarch()?.GetShapes() ?? [];
    }
}
