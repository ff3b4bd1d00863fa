/*
 * Shows the common file, folder and message dialogs and reduces each result to a path, an array of
 * paths, or null. One open dialog, one save dialog and one folder dialog are created once and
 * reused by every call, so each method first overwrites the settings it uses. The config-file
 * variants only pass a fixed .etk filter to the general methods.
 */
using System.Windows.Forms;

namespace MelteLin.Utils
{
    internal static class DialogUtils
    {
        /// <summary>
        /// These dialogs are shared across calls, so any property a caller relies on must be set on
        /// every call; otherwise the values from the previous call carry over.
        /// </summary>
        static readonly OpenFileDialog _dlgOpenFile = new OpenFileDialog();
        static readonly SaveFileDialog _dlgSaveFile = new SaveFileDialog();
        static readonly FolderBrowserDialog _folderBrowserDialog = new FolderBrowserDialog();
        /// <summary>
        /// 显示打开配置文件对话框
        /// </summary>
        public static string? ShowOpenConfigDialog()
        {
            return ShowOpenFileDialog("Excel工具箱配置文件(*.etk)|*.etk");
        }
        /// <summary>
        /// 显示一个打开文件对话框
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string? ShowOpenFileDialog(string filter, string title = "", string fileName = "")
        {
            _dlgOpenFile.Filter = filter;
            _dlgOpenFile.FileName = fileName;
            _dlgOpenFile.Title = title;
            // Set on both paths because the single-file and multi-file methods share this dialog;
            // without it, an earlier ShowOpenFilesDialog call would leave multi-select switched on
            // here.
            _dlgOpenFile.Multiselect = false;
            if (_dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                return _dlgOpenFile.FileName;
            }
            else
            {
                // Cancel or closing the dialog returns null, so callers can test for no selection.
                return null;
            }
        }
        /// <summary>
        /// 显示打开一个或多个文件对话框
        /// </summary>
        public static string[] ShowOpenFilesDialog(string filter, string title = "", string fileName = "")
        {
            _dlgOpenFile.Filter = filter;
            _dlgOpenFile.FileName = fileName;
            _dlgOpenFile.Title = title;
            _dlgOpenFile.Multiselect = true;
            if (_dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                return _dlgOpenFile.FileNames;
            }
            else
            {
                // Cancel returns an empty array rather than null, so callers can loop over the
                // result directly.
                return [];
            }
        }
        /// <summary>
        /// 显示保存配置文件对话框
        /// </summary>
        public static string? ShowSaveConfigDialog()
        {
            return ShowSaveFileDialog("Excel工具箱配置文件(*.etk)|*.etk");
        }
        /// <summary>
        /// 显示保存文件对话框
        /// </summary>
        public static string? ShowSaveFileDialog(string filter, string title = "", string fileName = "")
        {
            _dlgSaveFile.Filter = filter;
            // The file name is reset on every call, so an empty argument clears the previous name
            // instead of suggesting it again.
            _dlgSaveFile.FileName = fileName;
            _dlgSaveFile.Title = title;
            if (_dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                return _dlgSaveFile.FileName;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 显示一个浏览文件夹对话框
        /// </summary>
        /// <param name="selectedPath">指定的默认选中的路径</param>
        /// <param name="description">对话框上显示的描述</param>
        /// <returns></returns>
        public static string? ShowFolderBrowserDialog(string selectedPath = "", string description = "")
        {
            _folderBrowserDialog.SelectedPath = selectedPath;
            _folderBrowserDialog.Description = description;
            if (_folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                return _folderBrowserDialog.SelectedPath;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 显示默认样式的消息框
        /// </summary>
        public static DialogResult ShowMessage(string message)
        {
            // Messages use the software's Chinese name as their caption and show only an OK
            // button.
            return MessageBox.Show(message, SoftwareInfo.SoftwareNameCn);
        }
    }
}
