using System.Runtime.InteropServices;

namespace Fenratra.Winform.Com.Utils;

public static class WinComUtils
{
    /// <summary>
    /// 释放 COM 对象；不是 COM 对象时什么也不做。
    /// </summary>
    public static void ReleaseComObject(object obj)
    {
        if (obj != null && Marshal.IsComObject(obj))
        {
            Marshal.ReleaseComObject(obj);
        }
    }
}
