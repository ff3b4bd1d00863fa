/*
 * Lists the three kinds of record change: insert, update and delete.
 */
namespace Fenratra.Core.Utils
{
    /// <summary>
    /// 更新类型
    /// </summary>
    public enum UpdateType
    {
        Insert,
        Update,
        Delete
    }
}
