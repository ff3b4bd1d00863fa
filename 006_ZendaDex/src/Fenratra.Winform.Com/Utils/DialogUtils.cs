/*
 * Wrappers around the standard folder, file and message dialogs. Each folder or file dialog is
 * created, shown modally and disposed in one call. The call returns the chosen path, or null for
 * any result other than OK.
 */
namespace Fenratra.Winform.Com.Utils;

public static class DialogUtils
{
    /// <summary>
    /// 显示浏览文件夹对话框，取消时返回 null。
    /// </summary>
    public static string? ShowFolderBrowserDialog(string selectedPath = "", string description = "")
    {
        using var dialog = new FolderBrowserDialog { SelectedPath = selectedPath, Description = description };
        return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
    }

    /// <summary>
    /// 显示打开文件对话框，取消时返回 null。
    /// </summary>
    public static string? ShowOpenFileDialog(string filter, string title = "")
    {
        using var dialog = new OpenFileDialog { Filter = filter, Title = title };
        return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
    }

    /// <summary>
    /// 显示保存文件对话框，取消时返回 null。
    /// </summary>
    public static string? ShowSaveFileDialog(string filter, string title = "")
    {
        using var dialog = new SaveFileDialog { Filter = filter, Title = title };
        return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
    }

    /// <summary>
    /// 显示警告消息框（确定/取消）。
    /// </summary>
    public static DialogResult ShowWarningMessage(string message, string caption)
    {
        // Returns OK or Cancel. Closing the box with Escape or the close button counts as Cancel.
        return MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
    }
}
