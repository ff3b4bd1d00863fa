/*
 * Reads three kinds of version from the assembly defining T or from the entry assembly: the
 * assembly-name version, the AssemblyFileVersion attribute and the AssemblyInformationalVersion
 * attribute.
 */
using System.Reflection;

namespace Fenratra.Core.Utils
{
    public static class VersionUtils
    {
        public static System.Version GetAssemblyVersion<T>()
        {
            // Comes from the assembly identity, which can differ from the file and informational
            // versions.
            return typeof(T).Assembly.GetName().Version;
        }
        public static System.Version GetAssemblyVersion()
        {
            return Assembly.GetEntryAssembly().GetName().Version;
        }

        public static string GetAssemblyFileVersion<T>()
        {
            // The attribute is dereferenced directly, so an assembly without it leads to
            // NullReferenceException; the same holds for the informational version.
            return typeof(T).Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
        }
        public static string GetAssemblyFileVersion()
        {
            return Assembly.GetEntryAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
        }

        public static string GetInformationalVersion<T>()
        {
            return typeof(T).Assembly
#pragma warning disable CS8602 // 解引用可能出现空引用。
            .GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
        }
        public static string GetInformationalVersion()
        {
            return Assembly.GetEntryAssembly()
                .GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
#pragma warning restore CS8602 // 解引用可能出现空引用。
        }
    }
}
