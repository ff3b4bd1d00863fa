/*
 * Searches a chosen directory for files and folders that match the form's filters, lists them in a
 * details view, and offers clipboard, copy, delete, import and export actions on the listed rows.
 * The constructor binds the text boxes and check boxes to the shared `_option` object. The search
 * click copies the remaining radio, date and size controls into `_option`, takes a snapshot of it
 * in `_oldOption`, and then fills the list through `SearchFile` and/or `SearchFolder`. Every row
 * stores its full path in `Tag`, and all menu actions read the path from there. The copy actions
 * measure relative paths against the snapshot's directory rather than the live one.
 */
using Fenratra.Core.Utils;
using Fenratra.Winform.Com.Utils;
using FileInfo = System.IO.FileInfo;
using BravaTor.FenratraControls;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Fenratra.Winform.Com.FenratraControls;
using BravaTor.Properties;
using ZendaDex.Com.Constants;
using ZendaDex.Com.ObdevikControls;
using File = System.IO.File;

namespace BravaTor.tools;

public partial class SearchFilePage : BaseToolPage
{
    /// <summary>
    /// Live search settings. The bindings push control edits into this object, and
    /// `btnSearch_Click` fills in the fields that are not bound.
    /// </summary>
    private SearchFileOption _option = new SearchFileOption();
    /// <summary>
    /// Snapshot of `_option` taken when a search starts. The copy actions use its directory as the
    /// base for relative paths, so editing the path box after a search does not change how the
    /// listed results are copied.
    /// </summary>
    private SearchFileOption _oldOption = new SearchFileOption();
    /// <summary>
    /// Icon cache shared with the list view. `FileSystemUtils.GetFileIconKey` adds icons to it and
    /// returns their keys.
    /// </summary>
    private ImageList _imgList = new ImageList();

    public SearchFilePage()
    {
        InitializeComponent();
        // The multi-folder copy entry is hidden from the menu.
        tsmiCopyToMultiFolder.Visible = false;
        lvFiles.SmallImageList = _imgList;

        // Index 1 selects "MB", the second of the KB/MB/GB/TB items set in the designer.
        this.cboFileSizeFromUnit.SelectedIndex = 1;
        this.cboFileSizeToUnit.SelectedIndex = 1;

        // Two-way bindings to `_option`. Changing `_option.SearchObjDirectory` from code, as
        // `btnSelectFolder_Click` does, reaches the text box through this binding.
        this.txtSrcDirectory.DataBindings.Add("Text", _option, nameof(SearchFileOption.SearchObjDirectory));
        this.chkContainSub.DataBindings.Add("Checked", _option, nameof(SearchFileOption.ContainSubDirectory));

        this.txtSearchKey.DataBindings.Add("Text", _option, nameof(SearchFileOption.SearchKeyWords));
        this.chkMatchCase.DataBindings.Add("Checked", _option, nameof(SearchFileOption.MatchCase));
        this.chkMatchPath.DataBindings.Add("Checked", _option, nameof(SearchFileOption.MatchPath));

        // Binds the file-type group's `Value` to the category property. The search click still
        // reads each radio button directly.
        this.groupBox1.DataBindings.Add("Value", _option, nameof(SearchFileOption.SearchFileCtgr));
    }

    public override Panel HeadPanel => this.panelHeader;

    /// <summary>
    /// Steps run in a fixed order: validate the directory, copy the filters into `_option`,
    /// snapshot it, clear the list, then search. A missing or empty directory returns silently and
    /// leaves the old results in place.
    /// </summary>
    private void btnSearch_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(_option.SearchObjDirectory))
        {
            return;
        }

        if (!Directory.Exists(_option.SearchObjDirectory))
        {
            return;
        }

        ProgressTips.Text = "开始搜索文件。";
        // One flag per radio button. Because they share one group box, normally exactly one of
        // these is true, and `rdoAll` starts checked.
        _option.SearchAll = this.rdoAll.Checked;
        _option.SearchDoc = this.rdoDoc.Checked;
        _option.SearchAudio = this.rdoAudio.Checked;
        _option.SearchPicture = this.rdoPicture.Checked;
        _option.SearchVideo = this.rdoVideo.Checked;
        _option.SearchFolder = this.rdoFolder.Checked;
        _option.SearchZip = this.rdoZip.Checked;
        _option.SearchProgram = this.rdoProgram.Checked;
        _option.SearchEmptyFolder = this.rdoEmptyFolder.Checked;

        // Reset first so that a date picker whose check box is cleared means "no bound" and no
        // value carries over from the previous search.
        _option.UpdateTimeFrom = null;
        _option.UpdateTimeTo = null;
        if (this.dtpFromUpdTime.Checked)
        {
            _option.UpdateTimeFrom = this.dtpFromUpdTime.Value;
        }

        if (this.dtpToUpdTime.Checked)
        {
            _option.UpdateTimeTo = this.dtpToUpdTime.Value;
        }

        // Text that does not parse as a long, such as an empty box or "abc", leaves the bound
        // null, which means no size limit. A parsed number is converted from the chosen unit to
        // bytes so it can be compared directly with `FileInfo.Length`.
        _option.FileSizeFrom = null;
        _option.FileSizeTo = null;
        if (long.TryParse(this.txtFileSizeFrom.Text, out var min))
        {
            _option.FileSizeFrom = FileSize.ConvertUnit(min,
                FileSizeUnit.GetByName(this.cboFileSizeFromUnit.Text),
                FileSizeUnit.B);
        }

        if (long.TryParse(this.txtFileSizeTo.Text, out var max))
        {
            _option.FileSizeTo = FileSize.ConvertUnit(max, FileSizeUnit.GetByName(this.cboFileSizeToUnit.Text),
                FileSizeUnit.B);
        }

        // Taken after all filters are filled in and before any results are added, so the snapshot
        // describes exactly the search that produced the list.
        _oldOption = _option.DeepCopy();
        this.lvFiles.Items.Clear();
        int fileCount = 0;
        int folderCount = 0;

        // Folder-only and empty-folder modes return early and skip the file search. Only the "all"
        // mode lists both files and folders, and the summary text reports both counts.
        if (_option.SearchFolder)
        {
            folderCount = SearchFolder(_option.SearchObjDirectory);
            ProgressTips.Text = $"搜索到{folderCount}个文件夹。";
            return;
        }

        if (_option.SearchEmptyFolder)
        {
            folderCount = SearchFolder(_option.SearchObjDirectory, true);
            ProgressTips.Text = $"搜索到{folderCount}个文件夹。";
            return;
        }

        fileCount = SearchFile(_option.SearchObjDirectory);
        if (_option.SearchAll)
        {
            folderCount = SearchFolder(_option.SearchObjDirectory);
        }

        ProgressTips.Text = $"搜索到{fileCount}个文件和{folderCount}个文件夹。";
    }

    /// <summary>
    /// Shared by both searches. Folders that cannot be read are skipped instead of throwing,
    /// recursion follows the sub-folder check box, and the case check box also decides how the
    /// enumeration pattern is matched.
    /// </summary>
    private EnumerationOptions GetEnumerationOptions()
    {
        return new EnumerationOptions
        {
            IgnoreInaccessible = true,
            RecurseSubdirectories = _option.ContainSubDirectory,
            MatchCasing = _option.MatchCase ? MatchCasing.CaseSensitive : MatchCasing.CaseInsensitive
        };
    }

    /// <summary>
    /// Enumerates once per pattern from `GetSearchFileTypes` and concatenates the results. It then
    /// drops names that fail the keywords and filters the rest by date and size, adding each
    /// survivor to the list. Returns the number of rows added.
    /// </summary>
    private int SearchFile(string dir)
    {
        var enumOpt = GetEnumerationOptions();
        var searchFileTypes = _option.GetSearchFileTypes();
        List<string> fileList = searchFileTypes
            .SelectMany(fileType => { return Directory.GetFiles(dir, fileType, enumOpt); }).ToList();

        // A file is removed if any keyword fails to match, so every keyword must match for the
        // file to stay. With path matching on, the whole path is tested; otherwise only the file
        // name is tested.
        if (_option.KeyWords.Any())
        {
            Func<string, SearchFileOption, string> getFileObjName = (filePath, option) =>
            {
                return _option.MatchPath ? filePath : Path.GetFileName(filePath);
            };
            var reOpt = _option.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase;

            fileList.RemoveAll(f =>
            {
                return _option.KeyWords.Any(k => { return !StringUtils.IsMatchWildcard(k, getFileObjName(f, _option), reOpt, false); });
            });
        }

        int fileCount = 0;
        foreach (var filePath in fileList)
        {
            var fileInfo = new FileInfo(filePath);
            // Both date bounds are inclusive. For example, with a lower bound of 10:00, a file
            // last written at exactly 10:00 passes because only times strictly earlier are
            // skipped. The size bounds below work the same way in bytes.
            if (_option.UpdateTimeFrom != null)
            {
                if (fileInfo.LastWriteTime < _option.UpdateTimeFrom)
                {
                    continue;
                }
            }

            if (_option.UpdateTimeTo != null)
            {
                if (fileInfo.LastWriteTime > _option.UpdateTimeTo)
                {
                    continue;
                }
            }

            if (_option.FileSizeFrom != null)
            {
                if (fileInfo.Length < _option.FileSizeFrom)
                {
                    continue;
                }
            }

            if (_option.FileSizeTo != null)
            {
                if (fileInfo.Length > _option.FileSizeTo)
                {
                    continue;
                }
            }

            fileCount++;
            AddToFileList(fileInfo);
        }

        return fileCount;
    }

    /// <summary>
    /// Lists every sub-folder under `dir` (recursively when sub-folders are included) using the "*"
    /// pattern, so the file-type patterns and size bounds do not apply to folders. The keyword and
    /// date filters do apply. With `searchEmptyFolderOnly`, folders that contain a file at any
    /// depth are skipped.
    /// </summary>
    private int SearchFolder(string dir, bool searchEmptyFolderOnly = false)
    {
        var enumOpt = GetEnumerationOptions();
        var folderPaths = Directory.GetDirectories(dir, "*", enumOpt).ToList();
        if (_option.KeyWords.Any())
        {
            Func<string, SearchFileOption, string> getFileObjName = (filePath, option) =>
            {
                // Without path matching, only the folder's own last segment is tested against the
                // keywords.
                return _option.MatchPath ? filePath : new DirectoryInfo(filePath).Name;
            };
            var reOpt = _option.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase;

            folderPaths.RemoveAll(f =>
            {
                return _option.KeyWords.Any(k => { return !StringUtils.IsMatchWildcard(k, getFileObjName(f, _option), reOpt, false); });
            });
        }

        int folderCount = 0;
        foreach (var folderPath in folderPaths)
        {
            var dirInfo = new DirectoryInfo(folderPath);
            if (_option.UpdateTimeFrom != null)
            {
                if (dirInfo.LastWriteTime < _option.UpdateTimeFrom)
                {
                    continue;
                }
            }

            if (_option.UpdateTimeTo != null)
            {
                if (dirInfo.LastWriteTime > _option.UpdateTimeTo)
                {
                    continue;
                }
            }

            // Emptiness is checked recursively. For example, if `A` contains only an empty
            // sub-folder `B`, then neither holds a file, so both `A` and `B` are listed.
            if (searchEmptyFolderOnly)
            {
                if (HasAnyFile(folderPath))
                {
                    continue;
                }
            }

            folderCount++;
            AddToFileList(dirInfo);
        }

        return folderCount;
    }

    /// <summary>
    /// Depth-first search that stops at the first file found anywhere under `dir`.
    /// </summary>
    private bool HasAnyFile(string dir)
    {
        try
        {
            if (Directory.GetFiles(dir).Any())
            {
                return true;
            }

            var subDirs = Directory.GetDirectories(dir);
            foreach (var d in subDirs)
            {
                if (HasAnyFile(d))
                {
                    return true;
                }
            }
        }
        catch (UnauthorizedAccessException)
        {
            // 无法读取的文件夹不当作空文件夹
            return true;
        }

        return false;
    }

    /// <summary>
    /// File row columns are name, containing folder, display size and last-write time, matching the
    /// four designer columns. The full path goes into `Tag`, which every menu action relies on.
    /// </summary>
    private ListViewItem AddToFileList(FileInfo fileInfo)
    {
        var item = this.lvFiles.Items.Add(new ListViewItem(new[]
        {
            fileInfo.Name, fileInfo.DirectoryName ?? string.Empty,
            FileUtils.ConvertToFileDisplaySize(fileInfo.Length, 1),
            fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")
        }));
        item.Tag = fileInfo.FullName;
        item.ImageKey = FileSystemUtils
            .GetFileIconKey(fileInfo.FullName, _imgList, Resources.Folder);
        return item;
    }

    /// <summary>
    /// Folder rows leave the size column empty and show the parent folder's path, which is empty
    /// for a root.
    /// </summary>
    private ListViewItem AddToFileList(DirectoryInfo dirInfo)
    {
        var item = this.lvFiles.Items.Add(new ListViewItem(new[]
        {
            dirInfo.Name, dirInfo.Parent?.FullName ?? string.Empty, string.Empty,
            dirInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")
        }));
        item.Tag = dirInfo.FullName;
        item.ImageKey = FileSystemUtils
            .GetFileIconKey(dirInfo.FullName, _imgList, Resources.Folder);
        return item;
    }

    private void btnSelectFolder_Click(object sender, EventArgs e)
    {
        if (this.fbdCheckDir.ShowDialog() == DialogResult.OK)
        {
            _option.SearchObjDirectory = this.fbdCheckDir.SelectedPath;
        }
    }

    /// <summary>
    /// Also wired to the list's double-click in the designer. Opens every selected row, files and
    /// folders alike.
    /// </summary>
    private void tsmiOpenFile_Click(object sender, EventArgs e)
    {
        foreach (ListViewItem selectedFile in this.lvFiles.SelectedItems)
        {
            ProcessUtils.OpenUrl(selectedFile.Tag.ToString());
        }
    }

    private void tsmiOpenFolder_Click(object sender, EventArgs e)
    {
        foreach (ListViewItem selectedFile in this.lvFiles.SelectedItems)
        {
            ProcessUtils.OpenFileInExplorer(selectedFile.Tag.ToString());
        }
    }

    /// <summary>
    /// Puts the selected paths on the clipboard as a file drop list. With nothing selected, the
    /// clipboard is left unchanged.
    /// </summary>
    private void tsmiCopyFile_Click(object sender, EventArgs e)
    {
        var selectFiles = new StringCollection();
        foreach (ListViewItem item in this.lvFiles.SelectedItems)
        {
            selectFiles.Add(item.Tag.ToString());
        }

        if (selectFiles.Count > 0)
        {
            Clipboard.SetFileDropList(selectFiles);
        }
    }

    private void tsmiCopyFileName_Click(object sender, EventArgs e)
    {
        var sb = new StringBuilder();
        foreach (ListViewItem item in this.lvFiles.SelectedItems)
        {
            // `item.Text` is the first column, which holds the name.
            sb.AppendLine(item.Text);
        }

        if (sb.Length > 0)
        {
            // `TrimEnd` removes the newline that `AppendLine` leaves after the last entry.
            Clipboard.SetText(sb.ToString().TrimEnd());
        }
    }

    private void tsmiCopyFileFullPath_Click(object sender, EventArgs e)
    {
        var sb = new StringBuilder();
        foreach (ListViewItem item in this.lvFiles.SelectedItems)
        {
            sb.AppendLine(item.Tag.ToString());
        }

        if (sb.Length > 0)
        {
            Clipboard.SetText(sb.ToString().TrimEnd());
        }
    }

    private void tsmiCutFile_Click(object sender, EventArgs e)
    {
        List<string> fileList = new List<string>();
        foreach (ListViewItem item in this.lvFiles.SelectedItems)
        {
            fileList.Add(item.Tag.ToString());
        }

        if (fileList.Any())
        {
            // Same path collection as the copy action, but passes `true` to `CopyToClipboard`.
            FileSystemUtils.CopyToClipboard(fileList.ToArray(), true);
        }
    }

    private void tsmiDeleteFile_Click(object sender, EventArgs e)
    {
        // Selected items are copied into a separate list because the loop below removes rows from
        // the view, which would alter `SelectedItems` while it is being read.
        List<ListViewItem> selectFiles = new List<ListViewItem>();
        foreach (ListViewItem item in this.lvFiles.SelectedItems)
        {
            selectFiles.Add(item);
        }

        if (!selectFiles.Any())
        {
            return;
        }

        var answer = MessageBox.Show("删除后将不可恢复。\r\n确定删除选中内容吗？", Constant.SoftwareName, MessageBoxButtons.OKCancel);
        if (answer != DialogResult.OK)
        {
            return;
        }

        selectFiles.ForEach(f =>
        {
            var path = f.Tag as string;
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            else if (Directory.Exists(path))
            {
                // Folders are deleted recursively along with their contents.
                Directory.Delete(path, true);
            }

            // The row is removed even when its path no longer exists on disk.
            this.lvFiles.Items.Remove(f);
        });
    }

    /// <summary>
    /// Selected folders are expanded into all the files beneath them. The result is de-duplicated,
    /// so selecting a file together with its parent folder copies that file once. `FileUtils.Copy`
    /// then copies the files relative to the snapshot's search directory.
    /// </summary>
    private void tsmiCopyFileWithTree_Click(object sender, EventArgs e)
    {
        List<string> pathList = new List<string>();
        foreach (ListViewItem item in this.lvFiles.SelectedItems)
        {
            var path = item.Tag as string;
            if (File.Exists(path))
            {
                pathList.Add(path);
                continue;
            }

            if (Directory.Exists(path))
            {
                pathList.AddRange(Directory.GetFiles(path, "*.*", new EnumerationOptions
                {
                    IgnoreInaccessible = true,
                    RecurseSubdirectories = true
                }));
            }
        }

        if (!pathList.Any())
        {
            return;
        }

        //去重
        pathList = pathList.Distinct().ToList();
        var folder = DialogUtils.ShowFolderBrowserDialog();
        if (string.IsNullOrEmpty(folder))
        {
            return;
        }

        //copy
        FileUtils.Copy(_oldOption.SearchObjDirectory, folder, pathList);
    }

    /// <summary>
    /// Copies each selection into the chosen folder flat, with the path relative to the search
    /// directory turned into the file name. For folders, the folder itself gets such a name and its
    /// contents keep their inner structure beneath it.
    /// </summary>
    private void tsmiCopyFileRenameWithPath_Click(object sender, EventArgs e)
    {
        if (this.lvFiles.SelectedItems.Count == 0)
        {
            return;
        }

        var folder = DialogUtils.ShowFolderBrowserDialog();
        if (string.IsNullOrEmpty(folder))
        {
            return;
        }

        foreach (ListViewItem item in this.lvFiles.SelectedItems)
        {
            var filePath = item.Tag as string;
            // Names are cut against the search directory of the search that listed the files.
            var newFileName = GetNewNameWithPath(_oldOption.SearchObjDirectory, filePath);
            if (File.Exists(filePath))
            {
                var newFile = Path.Combine(folder, newFileName);
                // An existing target is overwritten.
                File.Copy(filePath, newFile, true);
                continue;
            }

            if (Directory.Exists(filePath))
            {
                var newFolder = Path.Combine(folder, newFileName);
                if (!Directory.Exists(newFolder))
                {
                    Directory.CreateDirectory(newFolder);
                }

                var files = Directory.GetFiles(filePath, "*.*", new EnumerationOptions
                {
                    IgnoreInaccessible = true,
                    RecurseSubdirectories = true
                });
                foreach (var file in files)
                {
                    // Strips the folder path and its separator to get the inner relative path. For
                    // example, folder `C:\d\a` and file `C:\d\a\x\y.txt` give `x\y.txt`, which is
                    // copied under the new folder.
                    var newFile = Path.Combine(newFolder, file.Substring(filePath.Length + 1));
                    FileUtils.Copy(file, newFile);
                }
            }
        }
    }

    /// <summary>
    /// Cuts `baseDir`'s length off the front of the full path and joins the remaining segments with
    /// underscores. For example, base `C:\data` and `C:\data\a\b.txt` give `\a\b.txt`, which splits
    /// into `a` and `b.txt` and becomes `a_b.txt`. Calling `Path.Combine` with a single argument
    /// returns that argument unchanged.
    /// </summary>
    private string GetNewNameWithPath(string baseDir, string fileFullPath)
    {
        string baseDirPath = Path.Combine(baseDir);
        var fullPath = Path.Combine(fileFullPath);
        var segments = fullPath.Substring(baseDirPath.Length).Split(Path.DirectorySeparatorChar,
            StringSplitOptions.RemoveEmptyEntries);
        return string.Join("_", segments);
    }

    private void tsmiSelectAll_Click(object sender, EventArgs e)
    {
        foreach (ListViewItem item in this.lvFiles.Items)
        {
            item.Selected = true;
        }
    }

    /// <summary>
    /// First enables or disables every entry according to whether any row is selected. Then it
    /// overrides select-all and clear, which need at least one row, and the two imports, which are
    /// always available.
    /// </summary>
    private void cmsForFileListView_Opening(object sender, CancelEventArgs e)
    {
        var selectedAny = this.lvFiles.SelectedItems.Count > 0;
        foreach (ToolStripItem item in this.cmsForFileListView.Items)
        {
            item.Enabled = selectedAny;
        }

        this.tsmiSelectAll.Enabled = this.lvFiles.Items.Count > 0;
        this.tsmiClearFiles.Enabled = this.lvFiles.Items.Count > 0;
        this.tsmiImportFiles.Enabled = true;
        tsmiImportFileListFromClipboard.Enabled = true;
    }

    /// <summary>
    /// Re-enables every entry once the menu closes, so that the items, and their shortcut keys, are
    /// not left disabled by the last opening.
    /// </summary>
    private void cmsForFileListView_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
        foreach (ToolStripItem item in this.cmsForFileListView.Items)
        {
            item.Enabled = true;
        }
    }

    private void tsmiImportFiles_Click(object sender, EventArgs e)
    {
        var file = DialogUtils.ShowOpenFileDialog("文件清单(*.txt)|*.txt", Constant.SoftwareName);
        if (string.IsNullOrEmpty(file))
        {
            return;
        }

        if (!File.Exists(file))
        {
            return;
        }

        using var sr = new StreamReader(file, Encoding.UTF8);
        // Each non-blank line contributes its first comma-separated field as a path. A path that
        // exists as neither a file nor a folder is skipped. Rows are appended to the current list
        // without checking for duplicates.
        while (sr.ReadLine() is { } line)
        {
            if (string.IsNullOrWhiteSpace(line))
            {
                continue;
            }

            var strArr = line.Split(',');
            if (File.Exists(strArr[0]))
            {
                AddToFileList(new FileInfo(strArr[0]));
            }
            else if (Directory.Exists(strArr[0]))
            {
                AddToFileList(new DirectoryInfo(strArr[0]));
            }
        }

        ProgressTips.Text = "文件清单导入成功。";
    }

    private void tsmiImportFileListFromClipboard_Click(object sender, EventArgs e)
    {
        //导入(从剪切板)
        var txt = Clipboard.GetText();
        if (string.IsNullOrEmpty(txt))
        {
            return;
        }

        // Carriage returns are dropped and the text is split on newlines, so both CRLF and LF line
        // endings work. Each line and each field is trimmed, and, as in the file import, only the
        // first field is used as a path.
        var lineArr = txt.Replace("\r", "")
            .Split("\n", StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim());
        foreach (var line in lineArr)
        {
            var strArr = line.Split(",").Select(x => x.Trim()).ToArray();
            if (File.Exists(strArr[0]))
            {
                AddToFileList(new FileInfo(strArr[0]));
            }
            else if (Directory.Exists(strArr[0]))
            {
                AddToFileList(new DirectoryInfo(strArr[0]));
            }
        }

        ProgressTips.Text = "文件清单导入成功。";
    }

    private void tsmiExportFiles_Click(object sender, EventArgs e)
    {
        var file = DialogUtils.ShowSaveFileDialog("文件清单(*.txt)|*.txt", Constant.SoftwareName);
        if (string.IsNullOrEmpty(file))
        {
            return;
        }

        var sb = new StringBuilder();
        // Only selected rows are exported, one full path per line. This is a format both import
        // actions can read back.
        foreach (ListViewItem item in this.lvFiles.SelectedItems)
        {
            sb.AppendLine(item.Tag.ToString());
        }

        File.WriteAllText(file, sb.ToString(), Encoding.UTF8);

        ProgressTips.Text = "文件清单导出成功。";
    }

    private void tsmiClearFiles_Click(object sender, EventArgs e)
    {
        this.lvFiles.Items.Clear();
    }

    private void tsmiCopyToMultiFolder_Click(object sender, EventArgs e)
    {
    }
}
