/*
 * Lists the contents of the folder typed into txtPath, either as an indented tree or as a flat
 * list, and shows the result as plain text or as rows in the list view. btnOK_Click reads the
 * options, records the folder in SearchDirectory, and hands off to getFileTree,
 * getFileTreeForListView or getFileList. Every list-view row keeps its full path in Tag, and most
 * context-menu handlers act on the Tag values of the selected rows. The two copy-to actions build
 * relative paths from SearchDirectory, so they depend on the most recent listing. Opening the menu
 * enables items to match the selection, and closing it enables them all again.
 */
using System.Collections.Specialized;
using System.Text;
using Fenratra.Core.Utils;
using Fenratra.Winform.Com.Utils;
using BravaTor.Properties;
using ZendaDex.Com.Constants;
using ZendaDex.Com.ObdevikControls;

namespace BravaTor.tools;

public partial class FileListPage : BaseToolPage {
    public FileListPage() {
        InitializeComponent();
        // This menu item has no Click handler wired in the designer, so it is hidden.
        this.tsmiCopyToMultiFolder.Visible = false;
        // Each row's ImageKey is obtained from FileSystemUtils.GetFileIconKey, which is given this
        // list, so the list must exist before any listing runs.
        this.lvFiles.SmallImageList = new ImageList();
    }

    /// <summary>
    /// Gives the base page the header panel, which holds the title and the get-list button.
    /// </summary>
    public override Panel HeadPanel => this.panelHeader;

    /// <summary>
    /// Set on every get-list click, even for a path that does not exist. The copy-to handlers use
    /// it as the base when they work out relative paths.
    /// </summary>
    private string SearchDirectory = string.Empty;

    /// <summary>
    /// A tree needs subfolders, so clearing this box disables the tree option and forces list
    /// format. Checking the box again does not select tree again.
    /// </summary>
    private void chkContainsSubFolder_CheckedChanged(object sender, EventArgs e) {
        this.rdoTreeFormat.Enabled = this.chkContainsSubFolder.Checked;
        if (!this.chkContainsSubFolder.Checked) {
            this.rdoListFormat.Checked = true;
        }
    }

    /// <summary>
    /// The chosen folder replaces txtPath; cancelling leaves the text as it was.
    /// </summary>
    private void btnBrowser_Click(object sender, EventArgs e) {
        if (fbdSelectDirectory.ShowDialog() == DialogResult.OK)
            this.txtPath.Text = fbdSelectDirectory.SelectedPath;
    }

    private void btnOK_Click(object sender, EventArgs e) {
        // Both outputs are cleared before validation, so a bad path or an empty selection leaves
        // them empty.
        this.txtFileList.Clear();
        this.lvFiles.Items.Clear();

        var SearchPath = this.txtPath.Text;
        // Recorded before the existence check, so an invalid path still becomes the base for later
        // copies.
        this.SearchDirectory = SearchPath;
        if (!Directory.Exists(SearchPath))
            return;

        // With neither the folder box nor the file box checked there is nothing to list.
        if (!this.chkFile.Checked && !this.chkDirectory.Checked) {
            return;
        }

        // Tree output ignores chkDirectory: folders always appear, and chkFile only decides
        // whether files are added under them. The tree is always recursive, because tree format
        // cannot stay selected while subfolders are off.
        if (rdoTreeFormat.Checked) {
            if (rdoDisplayText.Checked) {
                // Starting at 0 gives the root line no "|-- " prefix.
                var depth = 0;
                var fileTree = new StringBuilder();
                this.getFileTree(ref depth, SearchPath, this.chkFile.Checked, fileTree);
                this.txtFileList.Text = fileTree.ToString();
                this.tabControl1.SelectedTab = this.tabPageText;
            } else {
                var depth = 0;
                this.getFileTreeForListView(ref depth, SearchPath, this.chkFile.Checked);
                this.tabControl1.SelectedTab = this.tabPageTable;
            }
        } else {
            var result = this.getFileList(
                SearchPath
                , this.chkFile.Checked
                , this.chkDirectory.Checked
                , this.chkContainsSubFolder.Checked);

            if (rdoDisplayText.Checked) {
                StringBuilder sb = new StringBuilder();
                // Tab-separated text. ModifyTime uses the default DateTime format, and folder
                // entries have a null time, which prints as empty.
                sb.AppendLine("文件名\t文件大小\t修改日期");
                result.ForEach(x => {
                    sb.AppendLine($"{x.FileName}\t{x.FileSize}\t{x.ModifyTime}");
                });
                this.txtFileList.Text = sb.ToString();
                this.tabControl1.SelectedTab = this.tabPageText;
            } else {
                result.ForEach(x => {
                    var item = this.lvFiles.Items.Add(new ListViewItem(new[] {
                    x.FileName,
                    x.FileSize,
                    x.ModifyTime?.ToString("yyyy-MM-dd HH:mm:ss")??string.Empty
                }));
                    // Tag holds the full path even when the first column shows only the file name,
                    // so the menu actions can reach the real file.
                    item.Tag = x.FullPath;
                    item.ImageKey = FileSystemUtils.GetFileIconKey(x.FullPath, lvFiles.SmallImageList, Resources.Folder);
                });
                this.tabControl1.SelectedTab = this.tabPageTable;
            }
        }
    }

    /// <summary>
    /// Appends one line per folder and, when showFileName is set, per file. Subfolders come before
    /// files. depth is passed by ref and raised before the children are visited, then lowered
    /// afterwards, so sibling folders share one level. Indent is (depth - 1) * 4 spaces plus "|-- "; for example, depth 3 gives 8
    /// spaces. A folder that cannot be read is written to the console and skipped. depth-- sits
    /// after the catch, so the level is restored even then.
    /// </summary>
    private void getFileTree(ref int depth, string pDirectory, bool showFileName, StringBuilder result) {
        if (depth > 0) {
            result.Append("".PadLeft((depth - 1) * 4, ' ')).Append("|-- ");
        }

        // DirectoryInfo.Name is the last path segment, so "C:\data\logs" prints as "logs".
        result.AppendLine(new DirectoryInfo(pDirectory).Name);

        depth++;
        try {
            foreach (var item in Directory.GetDirectories(pDirectory)) {
                getFileTree(ref depth, item, showFileName, result);
            }

            // When files are hidden the empty collection is used, so this loop does nothing.
            foreach (var item in showFileName ? Directory.GetFiles(pDirectory) : []) {
                result.Append("".PadLeft((depth - 1) * 4, ' ')).Append("|-- ");
                result.AppendLine(new FileInfo(item).Name);
            }
        } catch (Exception ex) {
            Console.WriteLine(ex.Message);
        }

        depth--;
    }

    /// <summary>
    /// Walks the folders in the same order as getFileTree, but adds list-view rows instead of text.
    /// The indent is depth * 2 units: root 0, its children 2, their children 4. A folder that
    /// cannot be read stops its remaining children, keeps the rows already added, and writes the
    /// message to the console.
    /// </summary>
    private void getFileTreeForListView(ref int depth, string pDirectory, bool showFileName) {
        var item = this.lvFiles.Items.Add(new ListViewItem(new[] {
            new DirectoryInfo(pDirectory).Name,
            string.Empty,
            string.Empty
        }));
        // Folder rows leave the size and time columns empty.
        item.IndentCount = depth * 2;
        item.Tag = pDirectory;
        item.ImageKey = FileSystemUtils.GetFileIconKey(pDirectory, lvFiles.SmallImageList, Resources.Folder);

        depth++;
        try {
            foreach (var dir in Directory.GetDirectories(pDirectory)) {
                getFileTreeForListView(ref depth, dir, showFileName);
            }

            foreach (var fileName in showFileName ? Directory.GetFiles(pDirectory) : []) {
                var fileInfo = new FileInfo(fileName);
                var fileItem = this.lvFiles.Items.Add(new ListViewItem(new[] {
                    fileInfo.Name,
                    FileUtils.ConvertToFileDisplaySize(fileInfo.Length),
                    fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")
                }));
                // Files sit at the incremented depth, so they line up with their folder's
                // subfolders, which are listed before them.
                fileItem.IndentCount = depth * 2;
                fileItem.Tag = fileName;
                fileItem.ImageKey = FileSystemUtils.GetFileIconKey(fileName, this.lvFiles.SmallImageList, Resources.Folder);
            }
        } catch (Exception ex) {
            Console.WriteLine(ex.Message);
        }

        depth--;
    }

    /// <summary>
    /// Returns one tuple per entry for the flat list. If files are not wanted it returns only
    /// folders, and showDirPath then has no effect. Otherwise it returns only files, and
    /// showDirPath picks the full path or the bare name as the display name.
    /// </summary>
    private List<(string FileName, string FileSize, DateTime? ModifyTime, string FullPath)> getFileList(string pDirectory, bool showFileName, bool showDirPath, bool containSubDir) {
        var searchOption = containSubDir ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
        if (!showFileName) {
            // Folder entries use the full path as both name and path, with no size and a null
            // time.
            return Directory.GetDirectories(pDirectory, "*", searchOption).Select(x => (x, string.Empty, (DateTime?)null, x)).ToList();
        }

        var allFiles = Directory.GetFiles(pDirectory, "*", searchOption);
        var result = new List<(string FileName, string FileSize, DateTime? ModifyTime, string FullPath)>();
        foreach (var fileName in allFiles) {
            var fileInfo = new FileInfo(fileName);
            // For "C:\data\a\b.txt", the display name is "b.txt" when showDirPath is false and the
            // whole path when it is true.
            var displayName = showDirPath ? fileName : fileInfo.Name;
            result.Add((displayName, FileUtils.ConvertToFileDisplaySize(fileInfo.Length), File.GetLastWriteTime(fileName), fileInfo.FullName));
        }

        return result;
    }

    #region tsmi

    /// <summary>
    /// Also wired to double-click on the list view. Each selected path is passed to
    /// ProcessUtils.OpenUrl.
    /// </summary>
    private void tsmiOpenFile_Click(object sender, EventArgs __) {
        foreach (ListViewItem item in this.lvFiles.SelectedItems) {
            ProcessUtils.OpenUrl((string)item.Tag);
        }
    }

    private void tsmiOpenFolder_Click(object sender, EventArgs __) {
        foreach (ListViewItem item in this.lvFiles.SelectedItems) {
            ProcessUtils.OpenFileInExplorer((string)item.Tag);
        }
    }

    /// <summary>
    /// Puts the selected paths on the clipboard as a file-drop list; nothing happens when no row is
    /// selected.
    /// </summary>
    private void tsmiCopyFile_Click(object sender, EventArgs __) {
        StringCollection paths = new StringCollection();
        foreach (ListViewItem item in this.lvFiles.SelectedItems) {
            paths.Add((string)item.Tag);
        }

        if (paths.Count > 0) {
            Clipboard.SetFileDropList(paths);
        }
    }

    /// <summary>
    /// item.Text is the first column, so in list format with the folder box checked this copies
    /// full paths. TrimEnd drops the final line break.
    /// </summary>
    private void tsmiCopyFileName_Click(object sender, EventArgs __) {
        StringBuilder sb = new StringBuilder();
        foreach (ListViewItem item in this.lvFiles.SelectedItems) {
            sb.AppendLine(item.Text);
        }

        if (sb.Length > 0) {
            Clipboard.SetText(sb.ToString().TrimEnd());
        }
    }

    private void tsmiCopyFileFullPath_Click(object sender, EventArgs __) {
        StringBuilder sb = new StringBuilder();
        foreach (ListViewItem item in this.lvFiles.SelectedItems) {
            sb.AppendLine((string)item.Tag);
        }

        if (sb.Length > 0) {
            Clipboard.SetText(sb.ToString().TrimEnd());
        }
    }

    /// <summary>
    /// Collects the selected paths and passes them to FileSystemUtils.CopyToClipboard with the flag
    /// set to true.
    /// </summary>
    private void tsmiCutFile_Click(object sender, EventArgs e) {
        var files = new List<string>();
        foreach (ListViewItem item in this.lvFiles.SelectedItems) {
            files.Add((string)item.Tag);
        }

        if (files.Any()) {
            FileSystemUtils.CopyToClipboard(files.ToArray(), true);
        }
    }

    private void tsmiDeleteFile_Click(object sender, EventArgs e) {
        // The selection is copied into a list first, because removing rows while looping over
        // SelectedItems would change that collection.
        var items = new List<ListViewItem>();
        foreach (ListViewItem item in this.lvFiles.SelectedItems) {
            items.Add(item);
        }

        if (items.Any()) {
            var answer = MessageBox.Show("删除后将不可恢复。\r\n确定删除选中内容吗？", Constant.SoftwareName, MessageBoxButtons.OKCancel);
            if (answer == DialogResult.OK) {
                items.ForEach(item => {
                    var tag = item.Tag as string;

                    if (File.Exists(tag)) {
                        File.Delete(tag);
                    } else if (Directory.Exists(tag)) {
                        // Folders are deleted recursively, including all their contents.
                        Directory.Delete(tag, true);
                    }

                    // The row is removed even when its path no longer exists on disk.
                    lvFiles.Items.Remove(item);
                });
            }
        }
    }

    /// <summary>
    /// Selected folders are expanded into all their files, recursively, skipping folders that
    /// cannot be read. Distinct removes repeats that appear when both a folder and a file inside it
    /// are selected in tree view.
    /// </summary>
    private void tsmiCopyFileWithTree_Click(object sender, EventArgs e) {
        var items = new List<string>();
        foreach (ListViewItem item in this.lvFiles.SelectedItems) {
            var itemPath = (string)item.Tag;
            if (File.Exists(itemPath)) {
                items.Add(itemPath);
            } else if (Directory.Exists(itemPath)) {
                items.AddRange(Directory.GetFiles(itemPath, "*.*", new EnumerationOptions() {
                    IgnoreInaccessible = true,
                    RecurseSubdirectories = true
                }));
            }
        }

        if (!items.Any()) { return; }
        items = items.Distinct().ToList();

        var folder = DialogUtils.ShowFolderBrowserDialog("", "");
        // An empty result means the dialog was cancelled.
        if (string.IsNullOrEmpty(folder)) { return; }

        FileUtils.Copy(SearchDirectory, folder, items);
    }

    private void tsmiCopyFileRenameWithPath_Click(object sender, EventArgs e) {
        if (this.lvFiles.SelectedItems.Count == 0) {
            return;
        }

        var folder = DialogUtils.ShowFolderBrowserDialog("", "");
        if (string.IsNullOrEmpty(folder)) { return; }

        foreach (ListViewItem item in this.lvFiles.SelectedItems) {
            var itemPath = (string)item.Tag;
            // Example: SearchDirectory "C:\data" and item "C:\data\x\y.txt" give "\x\y.txt", which
            // splits into "x" and "y.txt" and returns "x_y.txt".
            var nameWithPath = GetNewNameWithPath(this.SearchDirectory, itemPath);

            if (File.Exists(itemPath)) {
                var newNameWithPath = Path.Combine(folder, nameWithPath);

                // An existing file with the same name is overwritten.
                File.Copy(itemPath, newNameWithPath, true);
            } else if (Directory.Exists(itemPath)) {
                var newFolder = Path.Combine(folder, nameWithPath);
                if (!Directory.Exists(newFolder)) {
                    Directory.CreateDirectory(newFolder);
                }

                foreach (var file in Directory.GetFiles(itemPath, "*.*", new EnumerationOptions() {
                             IgnoreInaccessible = true,
                             RecurseSubdirectories = true
                         })) {
                    // Keeps each file's path below the selected folder. With itemPath "C:\data\x"
                    // and file "C:\data\x\s\f.txt", the file goes to "s\f.txt" under the new
                    // folder.
                    var newFile = Path.Combine(newFolder, file.Substring(itemPath.Length).TrimStart(Path.DirectorySeparatorChar));
                    FileUtils.Copy(file, newFile);
                }
            }
        }
    }

    /// <summary>
    /// Path.Combine with one argument returns that argument unchanged, so the substring assumes
    /// fileFullPath begins with baseDir. For the root folder's own row the result is empty, and
    /// Path.Combine(folder, "") is just the target folder.
    /// </summary>
    private string GetNewNameWithPath(string baseDir, string fileFullPath) {
        string basePath = Path.Combine(baseDir);
        string relativePath = Path.Combine(fileFullPath).Substring(basePath.Length);

        var segments = relativePath.Split(Path.DirectorySeparatorChar, StringSplitOptions.RemoveEmptyEntries);
        return string.Join("_", segments);
    }

    private void tsmiSelectAll_Click(object sender, EventArgs e) {
        foreach (ListViewItem item in this.lvFiles.Items) {
            item.Selected = true;
        }
    }

    #endregion tsmi

    /// <summary>
    /// Every item, separators included, follows whether anything is selected. Select-all and clear
    /// instead follow whether the list has any rows.
    /// </summary>
    private void cmsForFileListView_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
        // 右键菜单使能设置
        var existItems = this.lvFiles.SelectedItems.Count > 0;
        foreach (var item in this.cmsForFileListView.Items) {
            ((ToolStripItem)item).Enabled = existItems;
        }

        this.tsmiSelectAll.Enabled = this.lvFiles.Items.Count > 0;
        this.tsmiClearFiles.Enabled = this.lvFiles.Items.Count > 0;
    }

    /// <summary>
    /// Restores every item to enabled so the state set while opening does not carry over.
    /// </summary>
    private void cmsForFileListView_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
        foreach (var item in this.cmsForFileListView.Items) {
            ((ToolStripItem)item).Enabled = true;
        }
    }

    /// <summary>
    /// Removes rows only; no files on disk are touched.
    /// </summary>
    private void tsmiClearFiles_Click(object sender, EventArgs e) {
        this.lvFiles.Items.Clear();
    }

    private void tsmiHighlight_Click(object sender, EventArgs e) { }
}
