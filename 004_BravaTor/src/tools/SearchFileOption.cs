/*
 * Holds the conditions of a file search. SearchObjDirectory stores the new folder and raises its
 * change event, so bound controls pick it up. KeyWords splits the keyword text on any white space
 * with a null separator and drops empty parts: "  a  b " gives ["a", "b"], and null gives an empty
 * array. GetSearchFileTypes turns the type flags into wildcard patterns.
 */
namespace BravaTor.tools;

/// <summary>
/// 搜索文件的条件。搜索路径改变时发出 SearchObjDirectoryChanged 通知，在代码中选择的文件夹也会显示到绑定的文本框上。
/// </summary>
public class SearchFileOption
{
    private string _searchObjDirectory;

    /// <summary> 搜索路径改变事件（数据绑定按“属性名+Changed”的约定监听） </summary>
    public event EventHandler SearchObjDirectoryChanged;

    /// <summary> 搜索的文件夹 </summary>
    public string SearchObjDirectory
    {
        get => _searchObjDirectory;
        set
        {
            _searchObjDirectory = value;
            // Raised on every set, even when the value is unchanged. Handlers read the new value
            // because the field is assigned first.
            SearchObjDirectoryChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary> 包含子文件夹 </summary>
    public bool ContainSubDirectory { get; set; } = true;

    /// <summary> 关键字，多个关键字以空白分隔 </summary>
    public string SearchKeyWords { get; set; }

    /// <summary> 区分大小写 </summary>
    public bool MatchCase { get; set; }

    /// <summary> 关键字匹配完整路径 </summary>
    public bool MatchPath { get; set; }

    /// <summary> 文件类型（选中的类型名称） </summary>
    public string SearchFileCtgr { get; set; }

    public bool SearchAll { get; set; }
    public bool SearchDoc { get; set; }
    public bool SearchAudio { get; set; }
    public bool SearchPicture { get; set; }
    public bool SearchVideo { get; set; }
    public bool SearchFolder { get; set; }
    public bool SearchZip { get; set; }
    public bool SearchProgram { get; set; }
    public bool SearchEmptyFolder { get; set; }

    /// <summary> 修改时间的范围，null 为不限 </summary>
    public DateTime? UpdateTimeFrom { get; set; }
    public DateTime? UpdateTimeTo { get; set; }

    /// <summary> 文件大小的范围（字节），null 为不限 </summary>
    public double? FileSizeFrom { get; set; }
    public double? FileSizeTo { get; set; }

    /// <summary> 关键字列表 </summary>
    public string[] KeyWords => SearchKeyWords?.Split((char[])null, StringSplitOptions.RemoveEmptyEntries) ?? [];

    /// <summary>
    /// 所选文件类型的文件名模式
    /// </summary>
    public string[] GetSearchFileTypes()
    {
        // The flags are tested in this fixed order and only the first true one counts: with
        // SearchDoc and SearchAudio both set, only document extensions are used. When none of the
        // six is set, the array is empty.
        string[] exts = SearchDoc ? ["doc", "docx", "xls", "xlsx", "ppt", "pptx", "pdf", "txt", "rtf", "csv", "md", "wps", "et", "dps"]
            : SearchAudio ? ["mp3", "wav", "wma", "flac", "aac", "ogg", "m4a", "ape", "amr"]
            : SearchPicture ? ["jpg", "jpeg", "png", "gif", "bmp", "tif", "tiff", "ico", "webp", "svg", "psd"]
            : SearchVideo ? ["mp4", "avi", "mkv", "mov", "wmv", "flv", "rmvb", "rm", "mpg", "mpeg", "m4v", "3gp", "webm"]
            : SearchZip ? ["zip", "rar", "7z", "tar", "gz", "bz2", "xz", "iso", "cab"]
            : SearchProgram ? ["exe", "msi", "bat", "cmd", "com", "ps1", "vbs", "sh", "jar"]
            : [];
        // Example: SearchZip alone yields "*.zip", "*.rar" and so on. No flag yields the single
        // pattern "*", which matches every name.
        return exts.Length == 0 ? ["*"] : exts.Select(x => "*." + x).ToArray();
    }
}
