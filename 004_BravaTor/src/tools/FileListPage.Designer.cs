using System.ComponentModel;

namespace BravaTor.tools;

partial class FileListPage {
    /// <summary> 
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing) {
        // The context menu was created with this container, so it is disposed here.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region 组件设计器生成的代码

    /// <summary> 
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent() {
            components = new Container();
            panel4 = new Panel();
            groupBox2 = new GroupBox();
            chkFile = new CheckBox();
            chkDirectory = new CheckBox();
            groupBox3 = new GroupBox();
            rdoDisplayText = new RadioButton();
            rdoDisplayTable = new RadioButton();
            grpOutputFormat = new GroupBox();
            rdoListFormat = new RadioButton();
            rdoTreeFormat = new RadioButton();
            txtPath = new TextBox();
            chkContainsSubFolder = new CheckBox();
            btnBrowser = new Button();
            btnOK = new Button();
            txtFileList = new TextBox();
            fbdSelectDirectory = new FolderBrowserDialog();
            panelHeader = new Panel();
            lblTitle = new Label();
            tabControl1 = new TabControl();
            tabPageTable = new TabPage();
            lvFiles = new FenratraControls.DoubleBufferListView();
            colFileName = new ColumnHeader();
            colFileSize = new ColumnHeader();
            colModifyTime = new ColumnHeader();
            cmsForFileListView = new ContextMenuStrip(components);
            tsmiOpenFile = new ToolStripMenuItem();
            tsmiOpenFolder = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            tsmiCopyFile = new ToolStripMenuItem();
            tsmiCopyFileName = new ToolStripMenuItem();
            tsmiCopyFileFullPath = new ToolStripMenuItem();
            tsmiCopyFileWithTree = new ToolStripMenuItem();
            tsmiCopyFileRenameWithPath = new ToolStripMenuItem();
            tsmiCopyToMultiFolder = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiCutFile = new ToolStripMenuItem();
            tsmiDeleteFile = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            tsmiHighlight = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            tsmiSelectAll = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            tsmiClearFiles = new ToolStripMenuItem();
            tabPageText = new TabPage();
            panel4.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            grpOutputFormat.SuspendLayout();
            panelHeader.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPageTable.SuspendLayout();
            cmsForFileListView.SuspendLayout();
            tabPageText.SuspendLayout();
            SuspendLayout();
            // 
            // panel4
            // 
            panel4.Controls.Add(groupBox2);
            panel4.Controls.Add(groupBox3);
            panel4.Controls.Add(grpOutputFormat);
            panel4.Controls.Add(txtPath);
            panel4.Controls.Add(chkContainsSubFolder);
            panel4.Controls.Add(btnBrowser);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 55);
            panel4.Name = "panel4";
            panel4.Size = new Size(1181, 118);
            panel4.TabIndex = 20;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(chkFile);
            groupBox2.Controls.Add(chkDirectory);
            groupBox2.Location = new Point(137, 51);
            groupBox2.Margin = new Padding(3, 4, 3, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(3, 4, 3, 4);
            groupBox2.Size = new Size(246, 59);
            groupBox2.TabIndex = 20;
            groupBox2.TabStop = false;
            groupBox2.Text = "输出内容";
            // 
            // chkFile
            // 
            chkFile.AutoSize = true;
            chkFile.Checked = true;
            chkFile.CheckState = CheckState.Checked;
            chkFile.Dock = DockStyle.Left;
            chkFile.Location = new Point(105, 24);
            chkFile.Margin = new Padding(3, 4, 3, 4);
            chkFile.Name = "chkFile";
            chkFile.Padding = new Padding(11, 0, 0, 0);
            chkFile.Size = new Size(87, 31);
            chkFile.TabIndex = 5;
            chkFile.Text = "文件名";
            chkFile.UseVisualStyleBackColor = true;
            // 
            // chkDirectory
            // 
            chkDirectory.AutoSize = true;
            chkDirectory.Checked = true;
            chkDirectory.CheckState = CheckState.Checked;
            chkDirectory.Dock = DockStyle.Left;
            chkDirectory.Location = new Point(3, 24);
            chkDirectory.Margin = new Padding(3, 4, 3, 4);
            chkDirectory.Name = "chkDirectory";
            chkDirectory.Padding = new Padding(11, 0, 0, 0);
            chkDirectory.Size = new Size(102, 31);
            chkDirectory.TabIndex = 4;
            chkDirectory.Text = "目录路径";
            chkDirectory.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(rdoDisplayText);
            groupBox3.Controls.Add(rdoDisplayTable);
            groupBox3.Location = new Point(680, 51);
            groupBox3.Margin = new Padding(3, 4, 3, 4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(3, 4, 3, 4);
            groupBox3.Size = new Size(257, 59);
            groupBox3.TabIndex = 19;
            groupBox3.TabStop = false;
            groupBox3.Text = "显示模式";
            // 
            // rdoDisplayText
            // 
            rdoDisplayText.AutoSize = true;
            rdoDisplayText.Dock = DockStyle.Left;
            rdoDisplayText.Location = new Point(74, 24);
            rdoDisplayText.Margin = new Padding(3, 4, 3, 4);
            rdoDisplayText.Name = "rdoDisplayText";
            rdoDisplayText.Padding = new Padding(11, 0, 0, 0);
            rdoDisplayText.Size = new Size(86, 31);
            rdoDisplayText.TabIndex = 6;
            rdoDisplayText.Text = "纯文本";
            rdoDisplayText.UseVisualStyleBackColor = true;
            // 
            // rdoDisplayTable
            // 
            rdoDisplayTable.AutoSize = true;
            rdoDisplayTable.Checked = true;
            rdoDisplayTable.Dock = DockStyle.Left;
            rdoDisplayTable.Location = new Point(3, 24);
            rdoDisplayTable.Margin = new Padding(3, 4, 3, 4);
            rdoDisplayTable.Name = "rdoDisplayTable";
            rdoDisplayTable.Padding = new Padding(11, 0, 0, 0);
            rdoDisplayTable.Size = new Size(71, 31);
            rdoDisplayTable.TabIndex = 7;
            rdoDisplayTable.TabStop = true;
            rdoDisplayTable.Text = "表格";
            rdoDisplayTable.UseVisualStyleBackColor = true;
            // 
            // grpOutputFormat
            // 
            grpOutputFormat.Controls.Add(rdoListFormat);
            grpOutputFormat.Controls.Add(rdoTreeFormat);
            grpOutputFormat.Location = new Point(404, 51);
            grpOutputFormat.Margin = new Padding(3, 4, 3, 4);
            grpOutputFormat.Name = "grpOutputFormat";
            grpOutputFormat.Padding = new Padding(3, 4, 3, 4);
            grpOutputFormat.Size = new Size(257, 59);
            grpOutputFormat.TabIndex = 19;
            grpOutputFormat.TabStop = false;
            grpOutputFormat.Text = "输出形式";
            // 
            // rdoListFormat
            // 
            rdoListFormat.AutoSize = true;
            rdoListFormat.Dock = DockStyle.Left;
            rdoListFormat.Location = new Point(104, 24);
            rdoListFormat.Margin = new Padding(3, 4, 3, 4);
            rdoListFormat.Name = "rdoListFormat";
            rdoListFormat.Padding = new Padding(11, 0, 0, 0);
            rdoListFormat.Size = new Size(101, 31);
            rdoListFormat.TabIndex = 7;
            rdoListFormat.Text = "一览形式";
            rdoListFormat.UseVisualStyleBackColor = true;
            // 
            // rdoTreeFormat
            // 
            rdoTreeFormat.AutoSize = true;
            rdoTreeFormat.Checked = true;
            rdoTreeFormat.Dock = DockStyle.Left;
            rdoTreeFormat.Location = new Point(3, 24);
            rdoTreeFormat.Margin = new Padding(3, 4, 3, 4);
            rdoTreeFormat.Name = "rdoTreeFormat";
            rdoTreeFormat.Padding = new Padding(11, 0, 0, 0);
            rdoTreeFormat.Size = new Size(101, 31);
            rdoTreeFormat.TabIndex = 6;
            rdoTreeFormat.TabStop = true;
            rdoTreeFormat.Text = "树形结构";
            rdoTreeFormat.UseVisualStyleBackColor = true;
            // 
            // txtPath
            // 
            txtPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPath.Location = new Point(137, 12);
            txtPath.Margin = new Padding(4, 5, 4, 5);
            txtPath.Name = "txtPath";
            // txtPath.PlaceholderText = "希望获取文件清单的文件夹路径"; (net48 的 TextBox 没有 PlaceholderText)
            txtPath.Size = new Size(884, 27);
            txtPath.TabIndex = 2;
            // 
            // chkContainsSubFolder
            // 
            chkContainsSubFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkContainsSubFolder.AutoSize = true;
            chkContainsSubFolder.Checked = true;
            chkContainsSubFolder.CheckState = CheckState.Checked;
            chkContainsSubFolder.ImeMode = ImeMode.NoControl;
            chkContainsSubFolder.Location = new Point(1056, 14);
            chkContainsSubFolder.Margin = new Padding(4, 5, 4, 5);
            chkContainsSubFolder.Name = "chkContainsSubFolder";
            chkContainsSubFolder.Size = new Size(106, 24);
            chkContainsSubFolder.TabIndex = 3;
            chkContainsSubFolder.Text = "包含子目录";
            chkContainsSubFolder.UseVisualStyleBackColor = true;
            chkContainsSubFolder.CheckedChanged += chkContainsSubFolder_CheckedChanged;
            // 
            // btnBrowser
            // 
            btnBrowser.ImeMode = ImeMode.NoControl;
            btnBrowser.Location = new Point(8, 5);
            btnBrowser.Margin = new Padding(4, 5, 4, 5);
            btnBrowser.Name = "btnBrowser";
            btnBrowser.Size = new Size(121, 39);
            btnBrowser.TabIndex = 1;
            btnBrowser.Text = "文件目录";
            btnBrowser.TextAlign = ContentAlignment.MiddleRight;
            btnBrowser.Click += btnBrowser_Click;
            // 
            // btnOK
            // 
            btnOK.BackColor = SystemColors.Control;
            btnOK.Dock = DockStyle.Right;
            btnOK.FlatAppearance.BorderSize = 0;
            btnOK.ImeMode = ImeMode.NoControl;
            btnOK.Location = new Point(1020, 5);
            btnOK.Margin = new Padding(4, 5, 4, 5);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(157, 45);
            btnOK.TabIndex = 20;
            btnOK.Text = "获取清单";
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += btnOK_Click;
            // 
            // txtFileList
            // 
            txtFileList.BackColor = Color.Ivory;
            txtFileList.BorderStyle = BorderStyle.None;
            txtFileList.Dock = DockStyle.Fill;
            txtFileList.Font = new Font("Courier New", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtFileList.Location = new Point(3, 3);
            txtFileList.Margin = new Padding(3, 4, 3, 4);
            txtFileList.Multiline = true;
            txtFileList.Name = "txtFileList";
            // txtFileList.PlaceholderText = "指定目录下的文件清单将显示在这里。"; (net48 的 TextBox 没有 PlaceholderText)
            txtFileList.ReadOnly = true;
            txtFileList.ScrollBars = ScrollBars.Both;
            txtFileList.Size = new Size(1167, 349);
            txtFileList.TabIndex = 21;
            txtFileList.WordWrap = false;
            // 
            // fbdSelectDirectory
            // 
            fbdSelectDirectory.Description = "请选择文件目录";
            fbdSelectDirectory.ShowNewFolderButton = false;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = SystemColors.HotTrack;
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Controls.Add(btnOK);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new Padding(4, 5, 4, 5);
            panelHeader.Size = new Size(1181, 55);
            panelHeader.TabIndex = 23;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(4, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(531, 45);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "获取文件清单";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPageTable);
            tabControl1.Controls.Add(tabPageText);
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Location = new Point(0, 173);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(1181, 388);
            tabControl1.TabIndex = 24;
            // 
            // tabPageTable
            // 
            tabPageTable.Controls.Add(lvFiles);
            tabPageTable.Location = new Point(4, 29);
            tabPageTable.Name = "tabPageTable";
            tabPageTable.Padding = new Padding(3);
            tabPageTable.Size = new Size(1173, 355);
            tabPageTable.TabIndex = 0;
            tabPageTable.Text = "表格";
            tabPageTable.UseVisualStyleBackColor = true;
            // 
            // lvFiles
            // 
            lvFiles.Columns.AddRange(new ColumnHeader[] { colFileName, colFileSize, colModifyTime });
            lvFiles.ContextMenuStrip = cmsForFileListView;
            lvFiles.Dock = DockStyle.Fill;
            lvFiles.FullRowSelect = true;
            lvFiles.Location = new Point(3, 3);
            lvFiles.Margin = new Padding(3, 4, 3, 4);
            lvFiles.Name = "lvFiles";
            lvFiles.ShowGroups = false;
            lvFiles.Size = new Size(1167, 349);
            lvFiles.TabIndex = 2;
            lvFiles.UseCompatibleStateImageBehavior = false;
            lvFiles.View = View.Details;
            lvFiles.DoubleClick += tsmiOpenFile_Click;
            // 
            // colFileName
            // 
            colFileName.Text = "名称";
            colFileName.Width = 400;
            // 
            // colFileSize
            // 
            colFileSize.Text = "大小";
            colFileSize.TextAlign = HorizontalAlignment.Right;
            colFileSize.Width = 100;
            // 
            // colModifyTime
            // 
            colModifyTime.Text = "修改时间";
            colModifyTime.Width = 180;
            // 
            // cmsForFileListView
            // 
            cmsForFileListView.ImageScalingSize = new Size(20, 20);
            cmsForFileListView.Items.AddRange(new ToolStripItem[] { tsmiOpenFile, tsmiOpenFolder, toolStripSeparator2, tsmiCopyFile, tsmiCopyFileName, tsmiCopyFileFullPath, tsmiCopyFileWithTree, tsmiCopyFileRenameWithPath, tsmiCopyToMultiFolder, toolStripSeparator1, tsmiCutFile, tsmiDeleteFile, toolStripSeparator3, tsmiHighlight, toolStripSeparator5, tsmiSelectAll, toolStripSeparator4, tsmiClearFiles });
            cmsForFileListView.Name = "cmsForFileListView";
            cmsForFileListView.Size = new Size(353, 346);
            cmsForFileListView.Closed += cmsForFileListView_Closed;
            cmsForFileListView.Opening += cmsForFileListView_Opening;
            // 
            // tsmiOpenFile
            // 
            tsmiOpenFile.Name = "tsmiOpenFile";
            tsmiOpenFile.ShortcutKeys = Keys.Control | Keys.R;
            tsmiOpenFile.Size = new Size(352, 24);
            tsmiOpenFile.Text = "打开";
            tsmiOpenFile.Click += tsmiOpenFile_Click;
            // 
            // tsmiOpenFolder
            // 
            tsmiOpenFolder.Name = "tsmiOpenFolder";
            tsmiOpenFolder.ShortcutKeys = Keys.Control | Keys.O;
            tsmiOpenFolder.Size = new Size(352, 24);
            tsmiOpenFolder.Text = "打开路径";
            tsmiOpenFolder.Click += tsmiOpenFolder_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(349, 6);
            // 
            // tsmiCopyFile
            // 
            tsmiCopyFile.Name = "tsmiCopyFile";
            tsmiCopyFile.ShortcutKeys = Keys.Control | Keys.C;
            tsmiCopyFile.Size = new Size(352, 24);
            tsmiCopyFile.Text = "复制";
            tsmiCopyFile.Click += tsmiCopyFile_Click;
            // 
            // tsmiCopyFileName
            // 
            tsmiCopyFileName.Name = "tsmiCopyFileName";
            tsmiCopyFileName.ShortcutKeys = Keys.Control | Keys.Shift | Keys.C;
            tsmiCopyFileName.Size = new Size(352, 24);
            tsmiCopyFileName.Text = "复制名称";
            tsmiCopyFileName.Click += tsmiCopyFileName_Click;
            // 
            // tsmiCopyFileFullPath
            // 
            tsmiCopyFileFullPath.Name = "tsmiCopyFileFullPath";
            tsmiCopyFileFullPath.ShortcutKeys = Keys.Control | Keys.Shift | Keys.F;
            tsmiCopyFileFullPath.Size = new Size(352, 24);
            tsmiCopyFileFullPath.Text = "复制完整路径和名称";
            tsmiCopyFileFullPath.Click += tsmiCopyFileFullPath_Click;
            // 
            // tsmiCopyFileWithTree
            // 
            tsmiCopyFileWithTree.Name = "tsmiCopyFileWithTree";
            tsmiCopyFileWithTree.ShortcutKeys = Keys.Control | Keys.Shift | Keys.T;
            tsmiCopyFileWithTree.Size = new Size(352, 24);
            tsmiCopyFileWithTree.Text = "复制到(保持路径目录结构)";
            tsmiCopyFileWithTree.Click += tsmiCopyFileWithTree_Click;
            // 
            // tsmiCopyFileRenameWithPath
            // 
            tsmiCopyFileRenameWithPath.Name = "tsmiCopyFileRenameWithPath";
            tsmiCopyFileRenameWithPath.ShortcutKeys = Keys.Control | Keys.Shift | Keys.P;
            tsmiCopyFileRenameWithPath.Size = new Size(352, 24);
            tsmiCopyFileRenameWithPath.Text = "复制到(将路径加到名称中)";
            tsmiCopyFileRenameWithPath.Click += tsmiCopyFileRenameWithPath_Click;
            // 
            // tsmiCopyToMultiFolder
            // 
            tsmiCopyToMultiFolder.Name = "tsmiCopyToMultiFolder";
            tsmiCopyToMultiFolder.Size = new Size(352, 24);
            tsmiCopyToMultiFolder.Text = "复制到多个目录";
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(349, 6);
            // 
            // tsmiCutFile
            // 
            tsmiCutFile.Name = "tsmiCutFile";
            tsmiCutFile.ShortcutKeys = Keys.Control | Keys.X;
            tsmiCutFile.Size = new Size(352, 24);
            tsmiCutFile.Text = "剪切";
            tsmiCutFile.Click += tsmiCutFile_Click;
            // 
            // tsmiDeleteFile
            // 
            tsmiDeleteFile.Name = "tsmiDeleteFile";
            tsmiDeleteFile.ShortcutKeys = Keys.Delete;
            tsmiDeleteFile.Size = new Size(352, 24);
            tsmiDeleteFile.Text = "删除";
            tsmiDeleteFile.Click += tsmiDeleteFile_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(349, 6);
            // 
            // tsmiHighlight
            // 
            tsmiHighlight.Name = "tsmiHighlight";
            tsmiHighlight.Size = new Size(352, 24);
            tsmiHighlight.Text = "高亮显示";
            tsmiHighlight.Click += tsmiHighlight_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(349, 6);
            // 
            // tsmiSelectAll
            // 
            tsmiSelectAll.Name = "tsmiSelectAll";
            tsmiSelectAll.ShortcutKeys = Keys.Control | Keys.A;
            tsmiSelectAll.Size = new Size(352, 24);
            tsmiSelectAll.Text = "全选";
            tsmiSelectAll.Click += tsmiSelectAll_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(349, 6);
            // 
            // tsmiClearFiles
            // 
            tsmiClearFiles.Name = "tsmiClearFiles";
            tsmiClearFiles.ShortcutKeys = Keys.Control | Keys.Shift | Keys.L;
            tsmiClearFiles.Size = new Size(352, 24);
            tsmiClearFiles.Text = "清空";
            tsmiClearFiles.Click += tsmiClearFiles_Click;
            // 
            // tabPageText
            // 
            tabPageText.Controls.Add(txtFileList);
            tabPageText.Location = new Point(4, 29);
            tabPageText.Name = "tabPageText";
            tabPageText.Padding = new Padding(3);
            tabPageText.Size = new Size(1173, 355);
            tabPageText.TabIndex = 1;
            tabPageText.Text = "纯文本";
            tabPageText.UseVisualStyleBackColor = true;
            // 
            // FileListPage
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tabControl1);
            Controls.Add(panel4);
            Controls.Add(panelHeader);
            Name = "FileListPage";
            Size = new Size(1181, 561);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            grpOutputFormat.ResumeLayout(false);
            grpOutputFormat.PerformLayout();
            panelHeader.ResumeLayout(false);
            tabControl1.ResumeLayout(false);
            tabPageTable.ResumeLayout(false);
            cmsForFileListView.ResumeLayout(false);
            tabPageText.ResumeLayout(false);
            tabPageText.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        private Panel panel4;
        private TextBox txtPath;
        private CheckBox chkContainsSubFolder;
        private Button btnBrowser;
        /// <summary>
        /// Sits in the header panel, docked right, not in the option panel.
        /// </summary>
        private Button btnOK;
        private TextBox txtFileList;
        /// <summary>
        /// Checked by default, together with chkContainsSubFolder, so a first run lists a tree.
        /// </summary>
        private RadioButton rdoTreeFormat;
        private RadioButton rdoListFormat;
        private GroupBox grpOutputFormat;
        private GroupBox groupBox2;
        private CheckBox chkFile;
        private CheckBox chkDirectory;
        /// <summary>
        /// Its result is only copied into txtPath; the search starts from btnOK.
        /// </summary>
        private FolderBrowserDialog fbdSelectDirectory;
        private Panel panelHeader;
        private Label lblTitle;
        private GroupBox groupBox3;
        private RadioButton rdoDisplayTable;
        private RadioButton rdoDisplayText;
        private TabControl tabControl1;
        private TabPage tabPageTable;
        private TabPage tabPageText;
        /// <summary>
        /// Double-click is wired to tsmiOpenFile_Click and opens every selected row.
        /// </summary>
        private FenratraControls.DoubleBufferListView lvFiles;
        private ColumnHeader colFileName;
        private ColumnHeader colFileSize;
        private ColumnHeader colModifyTime;
        private ContextMenuStrip cmsForFileListView;
        private ToolStripMenuItem tsmiOpenFile;
        private ToolStripMenuItem tsmiOpenFolder;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmiCopyFile;
        private ToolStripMenuItem tsmiCopyFileName;
        private ToolStripMenuItem tsmiCopyFileFullPath;
        private ToolStripMenuItem tsmiCopyFileWithTree;
        private ToolStripMenuItem tsmiCopyFileRenameWithPath;
        /// <summary>
        /// Built with no Click handler; the constructor hides it.
        /// </summary>
        private ToolStripMenuItem tsmiCopyToMultiFolder;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiCutFile;
        private ToolStripMenuItem tsmiDeleteFile;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmiSelectAll;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmiClearFiles;
        private ToolStripMenuItem tsmiHighlight;
        private ToolStripSeparator toolStripSeparator5;
    }
