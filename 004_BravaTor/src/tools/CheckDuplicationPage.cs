/*
 * Finds duplicate files under a chosen folder and lets the user act on them. A scan lists files
 * matching the pattern (optionally recursive), hashes only files that share a byte length with
 * another file, groups the results by checksum, and shows each group of two or more as a ListView
 * group. Every item's Tag holds the file's full path, which the open, copy, cut, delete and report
 * handlers read. The context menu disables its items on Opening when nothing is selected and
 * re-enables them on Closed.
 */
using Fenratra.Core.Utils;
using Fenratra.Winform.Com.Utils;
using BravaTor.FenratraControls;
using BravaTor.Utils;
using ZendaDex.Com.Constants;
using ZendaDex.Com.ObdevikControls;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;

namespace BravaTor.tools
{
    public partial class CheckDuplicationPage : BaseToolPage
    {
        /// <summary>
        /// Icon cache for lvFiles, keyed by file extension and filled lazily by GetFileIconKey.
        /// </summary>
        private ImageList _imgList = new ImageList();

        public CheckDuplicationPage()
        {
            // InitializeComponent has to run first, because it creates lvFiles and progressBar,
            // which the next lines use.
            InitializeComponent();
            lvFiles.SmallImageList = _imgList;
            progressBar.Visible = false;
        }

        public override Panel HeadPanel => panelHeader;

        /// <summary>
        /// panelTop and toolStripMain are disabled while the await runs, so the inputs and the file
        /// actions can't be used mid-scan; both are re-enabled after the summary box closes.
        /// </summary>
        private async void btnCheckDuplication_Click(object? sender, EventArgs e)
        {
            var checkDir = txtSrcDirectory.Text;
            var filePattern = txtFileNamePattern.Text;
            // A missing directory returns with no message and leaves the controls enabled.
            if (!Directory.Exists(checkDir))
            {
                return;
            }
            panelTop.Enabled = false;
            toolStripMain.Enabled = false;
            if (string.IsNullOrWhiteSpace(filePattern))
            {
                filePattern = "*";
            }
            progressBar.Visible = true;
            // Size prefilter: with files of 10, 10 and 25 bytes, only the two 10-byte files are
            // hashed, since a file of unique length can't have a duplicate. Each result's Key is
            // used below as the path and its Value as the checksum.
            var md5Results = await Md5Utils.GetMD5ChecksumAsync(FileUtils.GetFiles(checkDir, filePattern, chkIncludeSubDir.Checked).Select(x => (path: x, size: new FileInfo(x).Length)).GroupBy(x => x.size).Where(x => x.Count() > 1).SelectMany(x => x).Select(x => x.path));
            lvFiles.BeginUpdate();
            // Results from any earlier scan are cleared; BeginUpdate/EndUpdate batch the repaint.
            lvFiles.Items.Clear();
            lvFiles.Groups.Clear();
            // Only checksums shared by more than one file become groups, and the header includes
            // the group's file count.
            foreach (var group in md5Results.GroupBy(x => x.Value).Where(x => x.Count() > 1).ToList())
            {
                ListViewGroup listViewGroup;
                lvFiles.Groups.Add(listViewGroup = new ListViewGroup($"以下{group.Count()}个文件重复。"));
                foreach (var item in group)
                {
                    FileInfo fileInfo = new FileInfo(item.Key);
                    var lvItem = lvFiles.Items.Add(new ListViewItem(
                    [
                        fileInfo.Name,
                        fileInfo.DirectoryName,
                        FileUtils.ConvertToFileDisplaySize(fileInfo.Length, 1),
                        fileInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss")
                    ]));
                    // The full path in Tag is what every other handler in this page reads.
                    lvItem.Tag = fileInfo.FullName;
                    lvItem.Group = listViewGroup;
                    lvItem.ImageKey = GetFileIconKey(fileInfo.FullName);
                }
            }
            lvFiles.EndUpdate();
            var sb = new StringBuilder("查重结束!").AppendLine();
            if (lvFiles.Groups.Count > 0)
            {
                sb.AppendLine($"共发现{lvFiles.Groups.Count}组{lvFiles.Items.Count}个重复文件。");
            }
            else
            {
                sb.AppendLine("未发现重复文件。");
            }
            progressBar.Visible = false;
            MessageBox.Show(sb.ToString(), Constant.SoftwareName);
            panelTop.Enabled = true;
            toolStripMain.Enabled = true;
        }

        /// <summary>
        /// 获取图标的key的方法
        /// </summary>
        private string? GetFileIconKey(string path)
        {
            // A missing file gets an empty key, so the item shows no icon.
            if (!File.Exists(path))
            {
                return string.Empty;
            }
            var ext = Path.GetExtension(path);
            // An icon is extracted only once per extension, so all files with that extension reuse
            // the first file's icon.
            if (_imgList.Images.ContainsKey(ext))
            {
                return ext;
            }
            var iconForFileList = FileSystemUtils.GetIconFromFile(path);
            if (iconForFileList is not null)
            {
                _imgList.Images.Add(ext, iconForFileList);
            }
            // The extension is returned even when no icon could be extracted; the item then shows
            // no image.
            return ext;
        }

        private void tsbSelectAll_Click(object? sender, EventArgs e)
        {
            foreach (ListViewItem item in lvFiles.Items)
            {
                item.Selected = true;
            }
        }

        private void tsbDelete_Click(object? sender, EventArgs e)
        {
            // SelectedItems is copied first because DeleteFiles removes items, which changes that
            // collection.
            List<ListViewItem> filesForDelete = new List<ListViewItem>();
            foreach (ListViewItem item in lvFiles.SelectedItems)
            {
                filesForDelete.Add(item);
            }
            var confirmMsg = $"文件删除后将不可恢复。\r\n确定删除选中文件？";
            DeleteFiles(confirmMsg, filesForDelete);
        }

        private void tsbDeleteAllExceptFirst_Click(object? sender, EventArgs e)
        {
            List<ListViewItem> filesForDelete = new List<ListViewItem>();
            foreach (ListViewGroup group in lvFiles.Groups)
            {
                // Starting at index 1 keeps each group's first item. For example, a group of 3
                // queues items 1 and 2 for deletion.
                for (int i = 1; i < group.Items.Count; i++)
                {
                    filesForDelete.Add(group.Items[i]);
                }
            }
            var confirmMsg = $"文件删除后将不可恢复。\r\n确定只保留第一个，删除其他文件？";
            DeleteFiles(confirmMsg, filesForDelete);
        }

        private void DeleteFiles(string confirmMsg, List<ListViewItem> filesForDelete)
        {
            // An empty list returns before any confirmation dialog is shown.
            if (!filesForDelete.Any())
            {
                return;
            }
            if (MessageBox.Show(confirmMsg, Constant.SoftwareName, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                filesForDelete.ForEach(f =>
                {
                    try
                    {
                        File.Delete(f.Tag.ToString()!);
                        // The item is removed only after File.Delete succeeds, so the list still
                        // matches what is on disk.
                        lvFiles.Items.Remove(f);
                    }
                    catch (Exception ex)
                    {
                        // 删除失败的文件留在列表中，继续删除其他文件
                        Console.WriteLine(ex.Message);
                    }
                });
                foreach (ListViewGroup group in lvFiles.Groups)
                {
                    // A group left with one item or none no longer holds a duplicate, so its
                    // remaining item is removed from the list as well. The group object itself
                    // stays in Groups.
                    if (group.Items.Count <= 1)
                    {
                        // The items are copied out first, because removing them while enumerating
                        // group.Items would modify the collection being iterated.
                        List<ListViewItem> listViewItems = new List<ListViewItem>();
                        foreach (ListViewItem item in group.Items)
                        {
                            listViewItems.Add(item);
                        }
                        listViewItems.ForEach(x => lvFiles.Items.Remove(x));
                    }
                }
            }
        }

        private void btnSelectFolder_Click(object? sender, EventArgs e)
        {
            if (fbdCheckDir.ShowDialog() == DialogResult.OK)
            {
                txtSrcDirectory.Text = fbdCheckDir.SelectedPath;
            }
        }

        private void tsbSaveReport_Click(object? sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "csv文件(*.csv)|*.csv";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                var sb = new StringBuilder();
                foreach (ListViewGroup group in lvFiles.Groups)
                {
                    // The report has one header line per group, followed by one row per item with
                    // its name, folder, size and time columns.
                    sb.AppendLine(group.Header);
                    foreach (ListViewItem item in group.Items)
                    {
                        List<string> li = new List<string>();
                        foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                        {
                            li.Add(subItem.Text);
                        }
                        // Each field is quoted and inner quotes are doubled, so a"b is written as
                        // "a""b", and commas inside paths stay in their field.
                        sb.AppendLine(string.Join(",", li.Select(x => "\"" + x.Replace("\"", "\"\"") + "\"")));
                    }
                }
                // The text is written in the GB2312 encoding.
                File.WriteAllText(sfd.FileName, sb.ToString(), Encoding.GetEncoding("GB2312"));
            }
        }

        /// <summary>
        /// 打开文件菜单点击事件
        /// </summary>
        private void tsmiOpenFile_Click(object? sender, EventArgs e)
        {
            foreach (ListViewItem item in lvFiles.SelectedItems)
            {
                // Each selected file is opened by passing its path to ProcessUtils.OpenUrl.
                ProcessUtils.OpenUrl(item.Tag!.ToString()!);
            }
        }

        /// <summary>
        /// 打开路径菜单点击事件
        /// </summary>
        private void tsmiOpenFolder_Click(object? sender, EventArgs e)
        {
            foreach (ListViewItem item in lvFiles.SelectedItems)
            {
                ProcessUtils.OpenFileInExplorer(item.Tag!.ToString()!);
            }
        }

        /// <summary>
        /// 复制文件菜单点击事件
        /// </summary>
        private void tsmiCopyFile_Click(object? sender, EventArgs e)
        {
            StringCollection sc = [];
            foreach (ListViewItem item in lvFiles.SelectedItems)
            {
                sc.Add(item.Tag!.ToString()!);
            }
            if (sc.Count > 0)
            {
                // The paths go to the clipboard as a file drop list, so a file manager can paste
                // the actual files.
                Clipboard.SetFileDropList(sc);
            }
        }

        /// <summary>
        /// 复制名称菜单点击事件
        /// </summary>
        private void tsmiCopyFileName_Click(object? sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ListViewItem item in lvFiles.SelectedItems)
            {
                // item.Text is the first column, which holds the file name.
                sb.AppendLine(item.Text);
            }
            if (sb.Length > 0)
            {
                // TrimEnd drops the newline left after the last line.
                Clipboard.SetText(sb.ToString().TrimEnd());
            }
        }

        /// <summary>
        /// 复制完整路径菜单点击事件
        /// </summary>
        private void tsmiCopyFileFullPath_Click(object? sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ListViewItem item in lvFiles.SelectedItems)
            {
                sb.AppendLine(item.Tag!.ToString()!);
            }
            if (sb.Length > 0)
            {
                Clipboard.SetText(sb.ToString().TrimEnd());
            }
        }

        /// <summary>
        /// 剪切文件菜单点击事件
        /// </summary>
        private void tsmiCutFile_Click(object? sender, EventArgs e)
        {
            List<string> fileList = new List<string>();
            foreach (ListViewItem item in lvFiles.SelectedItems)
            {
                fileList.Add(item.Tag!.ToString()!);
            }
            if (fileList.Any())
            {
                // This passes the paths with true, while the copy handler uses
                // Clipboard.SetFileDropList instead.
                FileSystemUtils.CopyToClipboard(fileList.ToArray(), true);
            }
        }

        private void cmsForFileListView_Opening(object? sender, CancelEventArgs e)
        {
            // Every item, separators included, follows the selection state. Select all is then
            // re-enabled whenever the list has any items at all.
            var enable = lvFiles.SelectedItems.Count > 0;
            foreach (ToolStripItem item in cmsForFileListView.Items)
            {
                item.Enabled = enable;
            }
            tsmiSelectAll.Enabled = lvFiles.Items.Count > 0;
        }

        /// <summary>
        /// 菜单关闭事件
        /// 说明：解决菜单被禁用后快捷键还生效的问题
        /// </summary>
        private void cmsForFileListView_Closed(object? sender, ToolStripDropDownClosedEventArgs e)
        {
            // Because items are enabled again here, a shortcut can fire a handler with nothing
            // selected. Each handler loops over SelectedItems, so it then does nothing.
            foreach (ToolStripItem item in cmsForFileListView.Items)
            {
                item.Enabled = true;
            }
        }
    }
}
