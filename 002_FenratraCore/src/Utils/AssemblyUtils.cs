/*
 * Reads the AssemblyProduct attribute from the assembly defining T or from the entry assembly; an
 * assembly without it leads to NullReferenceException.
 */
using System.Reflection;

namespace Fenratra.Core.Utils
{
    public static class AssemblyUtils
    {
        public static string GetProductName<T>()
        {
#pragma warning disable CS8602 // 解引用可能出现空引用。
            return typeof(T).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
        }
        public static string GetProductName()
        {
            return Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyProductAttribute>().Product;
#pragma warning restore CS8602 // 解引用可能出现空引用。
        }
    }
}
