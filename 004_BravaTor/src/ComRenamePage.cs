/*
 * A batch file-rename page. Files are gathered into a grid by dialogs or drag-and-drop, and
 * rename-rule controls are stacked in panelRules. Whenever files or rules change,
 * RenameFilesForDisplay fills the new-name column by running each row's current name through every
 * rule in rule-number order. The rename button then renames each file to its previewed name in its
 * own directory, writes the resulting name back as the current name, and recomputes the preview.
 */
using Fenratra.Core.Utils;
using BravaTor.tools.ComRenameRules;
using ZendaDex.Com.Constants;
using ZendaDex.Com.ObdevikControls;

namespace BravaTor
{
    public partial class ComRenamePage : BaseToolPage
    {
        public ComRenamePage()
        {
            InitializeComponent();

            // Stays disabled until at least one add-files action completes.
            btnRename.Enabled = false;

            //构建菜单
            InitRuleMenu<AddNoRule>(tsmiAddNo);
            // Each call wires one menu item so that clicking it creates a fresh rule control of
            // that type; the substring item is wired but hidden in the designer.
            InitRuleMenu<ChangeCaseRule>(tsmiChangeCase);
            InitRuleMenu<DeleteStringRule>(tsmiDeleteString);
            InitRuleMenu<InsertDateTimeRule>(tsmiInsertDateTime);
            InitRuleMenu<InsertStringRule>(tsmiInsertString);
            InitRuleMenu<ReplaceStringRule>(tsmiReplaceString);
            InitRuleMenu<SameNameRule>(tsmiSameName);
            InitRuleMenu<SubStringRule>(tsmiSubString);
        }

        public override Panel HeadPanel { get => panelHeader; }

        /// <summary>
        /// 创建按钮点击方法
        /// </summary>
        private void InitRuleMenu<T>(ToolStripMenuItem tsmi) where T : RenameRuleBase, new()
        {
            // Rule numbers run opposite to the Controls index: with three rules, indices 0, 1 and
            // 2 get RuleNo 3, 2 and 1. The highest index is docked topmost and is rule 1.
            void resetRuleNo()
            {
                foreach (RenameRuleBase item in panelRules.Controls)
                {
                    item.RuleNo = panelRules.Controls.Count - panelRules.Controls.IndexOf(item);
                }
            }
            // Each click builds a new control, and the callbacks below capture that instance.
            // Every change ends with a renumber and a preview refresh, so numbers and previews
            // never go stale.
            tsmi.Click += (sender, e) =>
            {
                T ruleCtl = new();
                ruleCtl.Dock = DockStyle.Top;
                ruleCtl.DeleteRule = () =>
                {
                    panelRules.Controls.Remove(ruleCtl);
                    resetRuleNo();
                    RenameFilesForDisplay();
                };

                // Moving down lowers the Controls index, which gives a higher rule number. Index 0
                // is already the last rule, so nothing happens there.
                ruleCtl.MoveDown = () =>
                {
                    int index = panelRules.Controls.IndexOf(ruleCtl);
                    if (index > 0)
                    {
                        panelRules.Controls.SetChildIndex(ruleCtl, index - 1);
                        resetRuleNo();
                        RenameFilesForDisplay();
                    }
                };

                // Moving up raises the index; the control at Count - 1 is already rule 1.
                ruleCtl.MoveUp = () =>
                {
                    int index = panelRules.Controls.IndexOf(ruleCtl);
                    if (index < panelRules.Controls.Count - 1)
                    {
                        panelRules.Controls.SetChildIndex(ruleCtl, index + 1);
                        resetRuleNo();
                        RenameFilesForDisplay();
                    }
                };

                // Lets the rule request a full preview refresh, for example when its own settings
                // change.
                ruleCtl.RenameAllFiles = () => RenameFilesForDisplay();

                panelRules.Controls.Add(ruleCtl);
                // Index 0 makes the new rule the last one, with the highest RuleNo, so it is
                // applied after all existing rules.
                panelRules.Controls.SetChildIndex(ruleCtl, 0);
                resetRuleNo();
                RenameFilesForDisplay();
            };
        }

        private void btnAddRenameRule_Click(object sender, EventArgs e)
        {
            // Opens the rule menu directly under the button with a 2-pixel gap.
            cmsRules.Show(btnAddRenameRule, new Point(0, btnAddRenameRule.Height + 2), ToolStripDropDownDirection.BelowRight);
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            cmsAddFiles.Show(btnAddFile, new Point(0, btnAddFile.Height + 2), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// 添加文件-手动选择
        /// </summary>
        private void tsmiSelectFiles_Click(object sender, EventArgs e)
        {
            if (dlgSelectFiles.ShowDialog() == DialogResult.OK)
            {
                AddFileToGrid(dlgSelectFiles.FileNames);
                RenameFilesForDisplay();
                btnRename.Enabled = true;
            }
        }

        /// <summary>
        /// 添加文件 - 文件夹
        /// </summary>
        private void tsmiSelectFolder_Click(object sender, EventArgs e)
        {
            if (fbdSelectFolder.ShowDialog() == DialogResult.OK)
            {
                // Only files directly in the chosen folder are added, not those in subfolders.
                var files = Directory.GetFiles(fbdSelectFolder.SelectedPath, "*");
                AddFileToGrid(files);
                RenameFilesForDisplay();
                btnRename.Enabled = true;
            }
        }

        /// <summary>
        /// 添加文件 - 文件夹(含子文件夹)
        /// </summary>
        private void tsmiSelectFolderWithSub_Click(object sender, EventArgs e)
        {
            if (fbdSelectFolder.ShowDialog() == DialogResult.OK)
            {
                // AllDirectories also collects files from every nested subfolder.
                var files = Directory.GetFiles(fbdSelectFolder.SelectedPath, "*", SearchOption.AllDirectories);
                AddFileToGrid(files);
                RenameFilesForDisplay();
                btnRename.Enabled = true;
            }
        }

        /// <summary>
        /// 添加文件到列表
        /// </summary>
        /// <param name="files">文件路径列表</param>
        private void AddFileToGrid(IEnumerable<string> files)
        {
            foreach (var filePath in files)
            {
                // 检查文件是否已经存在于列表中
                bool exists = false;
                foreach (DataGridViewRow row in dgvFileList.Rows)
                {
                    // The current-name cell's tooltip holds the full path, so duplicates are
                    // detected by full path. This is an ordinal, case-sensitive string comparison,
                    // and each new path is checked against every existing row.
                    if (Equals(row.Cells[colFileNameNow.Name].ToolTipText,filePath))
                    {
                        exists = true;
                        break;
                    }
                }

                if (!exists)
                {
                    // Splits the path into the displayed name and the hidden directory column; the
                    // new-name cell starts empty until the preview runs.
                    FileInfo fileInfo = new FileInfo(filePath);
                    // 添加文件到DataGridView
                    int index = dgvFileList.Rows.Add(fileInfo.Name, string.Empty, fileInfo.DirectoryName);
                    // 记录文件完整路径
                    dgvFileList.Rows[index].Cells[colFileNameNow.Name].ToolTipText = filePath;
                }
            }
        }

        /// <summary>
        /// 清空文件列表
        /// </summary>
        private void btnClearFileList_Click(object sender, EventArgs e)
        {
            dgvFileList.Rows.Clear();
            btnRename.Enabled = false;
        }

        /// <summary>
        /// 遍历列表重新计算
        /// </summary>
        private void RenameFilesForDisplay()
        {
            // Starts at -1 so the first row passes 0 to the rules, the second passes 1, and so on.
            // Rules can use this row position, for example when numbering.
            var index = -1;
            foreach (DataGridViewRow item in dgvFileList.Rows)
            {
                index++;
                string currentFileName = (string)item.Cells[colFileNameNow.Name].Value;
                // Walks from the highest index down to 0, which is rule 1 up to rule N. Each rule
                // receives the previous rule's output; with no rules, the new name equals the
                // current name.
                for (int i = panelRules.Controls.Count - 1; i >= 0; i--)
                {
                    RenameRuleBase ruleCtl = (RenameRuleBase)panelRules.Controls[i];
                    currentFileName = ruleCtl.RenameFile(index, currentFileName);
                }
                item.Cells[colFileNameNew.Name].Value = currentFileName;
            }
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            // Guards against an empty grid, since choosing an empty folder still enables the
            // button.
            if (dgvFileList.RowCount == 0) return;
            var dr = MessageBox.Show("是否确定要对所有文件改名？\r\n"
                + "    1.只修改文件名称，不改变文件内容。\r\n"
                + "    2.对原文件进行改名，如果需要保留原名称文件，请自行备份。",
                Constant.SoftwareName, MessageBoxButtons.OKCancel);
            if (dr == DialogResult.OK)
            {
                foreach (DataGridViewRow item in dgvFileList.Rows)
                {
                    // Rows are renamed one after another in grid order.
                    string sourceFileName = (string)item.Cells[colFileNameNow.Name].Value;
                    string targetFileName = (string)item.Cells[colFileNameNew.Name].Value;
                    string directory = (string)item.Cells[colFileDirectory.Name].Value;
                    // The new name is placed in the file's own directory, so files are only
                    // renamed, never moved elsewhere. The name it got becomes the row's current name.
                    item.Cells[colFileNameNow.Name].Value = Path.GetFileName(FileUtils.Move(Path.Combine(directory, sourceFileName), directory, targetFileName));
                }
                // Recomputes the preview from the names the files now have, so the rules are
                // applied again on top of them.
                RenameFilesForDisplay();
                MessageBox.Show("文件已经全部改名成功。", Constant.SoftwareName);
            }
        }

        private void dgvFileList_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data is accepted, and it is shown with the copy cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;  // 显示复制光标
            else
                e.Effect = DragDropEffects.None;  // 其他数据格式不允许
        }

        private void dgvFileList_DragDrop(object sender, DragEventArgs e)
        {
            // The cast yields null for any payload that is not a string array, so those drops are
            // ignored.
            string[] droppedFiles = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (droppedFiles != null)
            {
                AddFileToGrid(droppedFiles);
                RenameFilesForDisplay();
                btnRename.Enabled = true;
            }
        }
    }
}
