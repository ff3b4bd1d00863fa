/*
 * Helpers for a file list: icon lookup, image-list keys and clipboard copy or cut. GetFileIconKey
 * adds at most one image per key to the given ImageList, with folders sharing one key and files
 * keyed by extension. It returns the key for the caller to assign.
 */
using System.Collections.Specialized;

namespace Fenratra.Winform.Com.Utils;

public static class FileSystemUtils
{
    /// <summary> 文件夹图标在图片列表中的键 </summary>
    private const string FolderIconKey = "<folder>";

    /// <summary>
    /// 获取文件关联的图标，取不到时返回 null。
    /// </summary>
    public static Icon? GetIconFromFile(string path)
    {
        try
        {
            return Icon.ExtractAssociatedIcon(path);
        }
        catch (Exception ex)
        {
            // Failures such as a missing file are written to the console and become null instead
            // of an exception.
            Console.WriteLine(ex.Message);
            return null;
        }
    }

    /// <summary>
    /// 获取文件（夹）图标在图片列表中的键：文件夹共用一个图标，文件按扩展名缓存图标。
    /// </summary>
    public static string GetFileIconKey(string path, ImageList imageList, Image folderImage)
    {
        if (Directory.Exists(path))
        {
            if (!imageList.Images.ContainsKey(FolderIconKey))
            {
                imageList.Images.Add(FolderIconKey, folderImage);
            }
            return FolderIconKey;
        }

        var ext = Path.GetExtension(path);
        if (!imageList.Images.ContainsKey(ext))
        {
            var icon = GetIconFromFile(path);
            if (icon != null)
            {
                imageList.Images.Add(ext, icon);
            }
        }
        // The extension is returned even when no icon was found, so the key may be absent from the
        // list. A later file with that extension tries the lookup again.
        return ext;
    }

    /// <summary>
    /// 把文件复制或剪切到剪贴板，粘贴时按复制或移动处理。
    /// </summary>
    public static void CopyToClipboard(string[] files, bool cut)
    {
        var fileList = new StringCollection();
        fileList.AddRange(files);
        var data = new DataObject();
        data.SetFileDropList(fileList);
        // Preferred DropEffect：2 为移动，5 为复制
        data.SetData("Preferred DropEffect", new MemoryStream(BitConverter.GetBytes(cut ? 2 : 5)));
        // Passing true keeps the data on the clipboard after the application exits.
        Clipboard.SetDataObject(data, true);
    }
}
