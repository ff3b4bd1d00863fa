/*
 * Saves and loads objects as JSON files, finds Excel workbooks in a directory, and works out where
 * modified copies go. File discovery filters the directory listing by extension and drops Office
 * lock files whose names start with "~$". GetModifySaveToDir creates a timestamped sibling of a
 * base directory, and its result can serve as newDir for GetModifySaveToFilePath, which mirrors a
 * file's path relative to the base directory under that new root and creates the needed folders.
 */
using System.Text.Json;

namespace MelteLin.Utils;

public static class EtkFileUtils
{
    /// <summary>
    /// 将 data 参数保存为 json 文件
    /// </summary>
    public static void SaveAsJson<T>(T data, string saveToFile)
    {
        // Output is indented, and serialization uses the static type T.
        string serializeData = JsonSerializer.Serialize(data, new JsonSerializerOptions() { WriteIndented = true });
        File.WriteAllText(saveToFile, serializeData);
    }

    /// <summary>
    /// 将 json 文件内容读取为指定类型
    /// </summary>
    public static T? LoadAsJson<T>(string dataFile) where T : class
    {
        // A missing file or an empty path gives null rather than an exception; a file holding the
        // JSON literal null also yields null.
        if (string.IsNullOrEmpty(dataFile) || !File.Exists(dataFile))
        {
            return null;
        }
        string content = File.ReadAllText(dataFile);
        return JsonSerializer.Deserialize<T>(content);
    }

    #region Excel 文件工具

    /// <summary>
    /// 从目录获取 Excel 文件列表
    /// </summary>
    /// <param name="directory">要查找的目录</param>
    /// <param name="fileNamePattern">文件名匹配模式（如 *.xlsx，* 表示匹配所有）</param>
    /// <param name="searchSubDirectory">是否搜索子级目录</param>
    /// <param name="matchCsvFile">是否包括匹配 *.csv 文件</param>
    public static List<string> GetExcelFiles(string directory, string fileNamePattern, bool searchSubDirectory, bool matchCsvFile = false)
    {
        List<string> files = Directory.GetFiles(directory, fileNamePattern, searchSubDirectory == true ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).ToList();
        // 初始支持的后缀名列表
        List<string> allowFileExtension = new List<string> { ".xlsx", ".xlsm" };
        // The wildcard pattern filters first, then the extension check; with "*" and no CSV,
        // a.xlsx is kept while a.csv and ~$a.xlsx are removed.
        if (matchCsvFile)
        {
            allowFileExtension.Add(".csv");
        }
        // 这里去除 Excel 的临时文件及不支持的后缀名文件
        files.RemoveAll(f => new FileInfo(f).Name.StartsWith("~$") || !allowFileExtension.Any(x => f.EndsWith(x, StringComparison.OrdinalIgnoreCase)));

        return files;
    }


    /// <summary>
    /// 从目录获取 Excel 文件列表
    /// </summary>
    /// <param name="directory">要查找的目录</param>
    /// <param name="fileNamePattern">文件名匹配模式（如 *.xls，* 表示匹配所有）</param>
    /// <param name="searchSubDirectory">是否搜索子级目录</param>
    public static List<string> GetExcelXlsFiles(string directory, string fileNamePattern, bool searchSubDirectory)
    {
        // The comparison is a case-insensitive suffix test, so a.XLS is kept and a.xlsx is
        // dropped.
        List<string> files = Directory.GetFiles(directory, fileNamePattern, searchSubDirectory == true ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly).ToList();
        // 初始支持的后缀名列表
        List<string> allowFileExtension = new List<string> { ".xls" };
        // 这里去除 Excel 的临时文件
        files.RemoveAll(f => new FileInfo(f).Name.StartsWith("~$") || !allowFileExtension.Any(x => f.EndsWith(x, StringComparison.OrdinalIgnoreCase)));

        return files;
    }

    /// <summary>
    /// 获取给定基础目录的修改保存目录，该目录为原目录同层级且包含时间后缀的目录
    /// </summary>
    public static string GetModifySaveToDir(string baseDir)
    {
        DirectoryInfo dirInfo = new DirectoryInfo(baseDir);
        // The name has a seconds-resolution suffix, so two calls within the same second return the
        // same existing directory; a root with no parent gives a relative path.
        string saveToDir = Path.Combine(dirInfo.Parent?.FullName ?? string.Empty, dirInfo.Name + DateTime.Now.ToString("_yyyy-MM-dd.HHmmss"));
        if (!Directory.Exists(saveToDir))
        {
            Directory.CreateDirectory(saveToDir);
        }
        return saveToDir;
    }

    /// <summary>
    /// 获取完整的修改保存文件路径
    /// </summary>
    /// <param name="baseDir">基础目录</param>
    /// <param name="baseDirFilePath">文件路径</param>
    /// <param name="newDir">新的目录</param>
    /// <returns>修改保存文件的完整路径</returns>
    public static string GetModifySaveToFilePath(string baseDir, string baseDirFilePath, string newDir)
    {
        // 规范化路径
        baseDir = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        // Trimming baseDir makes Length + 1 skip exactly one separator: with base C:\in\, file
        // C:\in\sub\a.xlsx and newDir C:\out, the result is C:\out\sub\a.xlsx. The file must lie
        // under baseDir.
        baseDirFilePath = Path.GetFullPath(baseDirFilePath);
        newDir = Path.GetFullPath(newDir);

        // 计算相对路径
        string relativePath = Path.Combine(newDir, baseDirFilePath.Substring(baseDir.Length + 1));

        // 获取相对路径的目录名
        string? relativeDir = Path.GetDirectoryName(relativePath);

        // 创建目录
        if (!Directory.Exists(relativeDir) && !string.IsNullOrEmpty(relativeDir))
        {
            // Creating the parent directory lets the caller write to the returned path directly.
            Directory.CreateDirectory(relativeDir);
        }

        return relativePath;
    }
    #endregion
}
