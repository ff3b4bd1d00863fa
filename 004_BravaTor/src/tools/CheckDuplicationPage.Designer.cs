namespace BravaTor.tools
{
    partial class CheckDuplicationPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new BravaTor.Properties.Resources();
            panelTop = new System.Windows.Forms.Panel();
            panel4 = new System.Windows.Forms.Panel();
            chkIncludeSubDir = new System.Windows.Forms.CheckBox();
            txtFileNamePattern = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            txtSrcDirectory = new System.Windows.Forms.TextBox();
            btnSelectFolder = new System.Windows.Forms.Button();
            btnCheckDuplication = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            lvFiles = new BravaTor.FenratraControls.DoubleBufferListView();
            colFileName = new System.Windows.Forms.ColumnHeader();
            colFilePath = new System.Windows.Forms.ColumnHeader();
            colFileSize = new System.Windows.Forms.ColumnHeader();
            colModifyTime = new System.Windows.Forms.ColumnHeader();
            cmsForFileListView = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            tsmiOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            tsmiCopyFile = new System.Windows.Forms.ToolStripMenuItem();
            tsmiCopyFileName = new System.Windows.Forms.ToolStripMenuItem();
            tsmiCopyFileFullPath = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            tsmiCutFile = new System.Windows.Forms.ToolStripMenuItem();
            tsmiDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            tsmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            progressBar = new System.Windows.Forms.ProgressBar();
            toolStripMain = new System.Windows.Forms.ToolStrip();
            tsbSelectAll = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbDelete = new System.Windows.Forms.ToolStripButton();
            tsbDeleteAllExceptFirst = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbSaveReport = new System.Windows.Forms.ToolStripButton();
            fbdCheckDir = new System.Windows.Forms.FolderBrowserDialog();
            panelHeader = new System.Windows.Forms.Panel();
            lblTitle = new System.Windows.Forms.Label();
            panelTop.SuspendLayout();
            panel4.SuspendLayout();
            panel2.SuspendLayout();
            cmsForFileListView.SuspendLayout();
            toolStripMain.SuspendLayout();
            panelHeader.SuspendLayout();
            SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.Controls.Add(panel4);
            panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(0, 55);
            panelTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panelTop.Name = "panelTop";
            panelTop.Size = new System.Drawing.Size(1109, 103);
            panelTop.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.Controls.Add(chkIncludeSubDir);
            panel4.Controls.Add(txtFileNamePattern);
            panel4.Controls.Add(label1);
            panel4.Controls.Add(txtSrcDirectory);
            panel4.Controls.Add(btnSelectFolder);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel4.Name = "panel4";
            panel4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel4.Size = new System.Drawing.Size(1109, 103);
            panel4.TabIndex = 1;
            // 
            // chkIncludeSubDir
            // 
            chkIncludeSubDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkIncludeSubDir.AutoSize = true;
            chkIncludeSubDir.Checked = true;
            chkIncludeSubDir.CheckState = System.Windows.Forms.CheckState.Checked;
            chkIncludeSubDir.Location = new System.Drawing.Point(973, 15);
            chkIncludeSubDir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkIncludeSubDir.Name = "chkIncludeSubDir";
            chkIncludeSubDir.Size = new System.Drawing.Size(121, 24);
            chkIncludeSubDir.TabIndex = 4;
            chkIncludeSubDir.Text = "包括子文件夹";
            chkIncludeSubDir.UseVisualStyleBackColor = true;
            // 
            // txtFileNamePattern
            // 
            txtFileNamePattern.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtFileNamePattern.Location = new System.Drawing.Point(124, 59);
            txtFileNamePattern.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtFileNamePattern.Name = "txtFileNamePattern";
            // txtFileNamePattern.PlaceholderText = "过滤查找对象文件"; (net48 的 TextBox 没有 PlaceholderText)
            txtFileNamePattern.Size = new System.Drawing.Size(970, 27);
            txtFileNamePattern.TabIndex = 3;
            txtFileNamePattern.Text = "*";
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(7, 59);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(106, 28);
            label1.TabIndex = 2;
            label1.Text = "文件名";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSrcDirectory
            // 
            txtSrcDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtSrcDirectory.Location = new System.Drawing.Point(124, 12);
            txtSrcDirectory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtSrcDirectory.Name = "txtSrcDirectory";
            // txtSrcDirectory.PlaceholderText = "查找重复文件的目录"; (net48 的 TextBox 没有 PlaceholderText)
            txtSrcDirectory.Size = new System.Drawing.Size(806, 27);
            txtSrcDirectory.TabIndex = 1;
            // 
            // btnSelectFolder
            // 
            btnSelectFolder.Location = new System.Drawing.Point(7, 8);
            btnSelectFolder.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnSelectFolder.Name = "btnSelectFolder";
            btnSelectFolder.Size = new System.Drawing.Size(110, 41);
            btnSelectFolder.TabIndex = 0;
            btnSelectFolder.Text = "文件夹";
            btnSelectFolder.UseVisualStyleBackColor = true;
            btnSelectFolder.Click += btnSelectFolder_Click;
            // 
            // btnCheckDuplication
            // 
            btnCheckDuplication.Dock = System.Windows.Forms.DockStyle.Right;
            btnCheckDuplication.Location = new System.Drawing.Point(981, 5);
            btnCheckDuplication.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnCheckDuplication.Name = "btnCheckDuplication";
            btnCheckDuplication.Size = new System.Drawing.Size(124, 45);
            btnCheckDuplication.TabIndex = 0;
            btnCheckDuplication.Text = "开始查重";
            btnCheckDuplication.UseVisualStyleBackColor = true;
            btnCheckDuplication.Click += btnCheckDuplication_Click;
            // 
            // panel2
            // 
            panel2.Controls.Add(lvFiles);
            panel2.Controls.Add(progressBar);
            panel2.Controls.Add(toolStripMain);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 158);
            panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel2.Name = "panel2";
            panel2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panel2.Size = new System.Drawing.Size(1109, 722);
            panel2.TabIndex = 1;
            // 
            // lvFiles
            // 
            lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colFileName, colFilePath, colFileSize, colModifyTime });
            lvFiles.ContextMenuStrip = cmsForFileListView;
            lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            lvFiles.FullRowSelect = true;
            lvFiles.Location = new System.Drawing.Point(3, 31);
            lvFiles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            lvFiles.Name = "lvFiles";
            lvFiles.Size = new System.Drawing.Size(1103, 682);
            lvFiles.TabIndex = 1;
            lvFiles.UseCompatibleStateImageBehavior = false;
            lvFiles.View = System.Windows.Forms.View.Details;
            lvFiles.DoubleClick += tsmiOpenFile_Click;
            // 
            // colFileName
            // 
            colFileName.Text = "文件名";
            colFileName.Width = 200;
            // 
            // colFilePath
            // 
            colFilePath.Text = "路径";
            colFilePath.Width = 300;
            // 
            // colFileSize
            // 
            colFileSize.Text = "大小";
            colFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            colFileSize.Width = 100;
            // 
            // colModifyTime
            // 
            colModifyTime.Text = "修改时间";
            colModifyTime.Width = 180;
            // 
            // cmsForFileListView
            // 
            cmsForFileListView.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsForFileListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiOpenFile, tsmiOpenFolder, toolStripSeparator3, tsmiCopyFile, tsmiCopyFileName, tsmiCopyFileFullPath, toolStripSeparator4, tsmiCutFile, tsmiDeleteFile, toolStripSeparator5, tsmiSelectAll });
            cmsForFileListView.Name = "cmsForFileListView";
            cmsForFileListView.Size = new System.Drawing.Size(214, 214);
            cmsForFileListView.Closed += cmsForFileListView_Closed;
            cmsForFileListView.Opening += cmsForFileListView_Opening;
            // 
            // tsmiOpenFile
            // 
            tsmiOpenFile.Name = "tsmiOpenFile";
            tsmiOpenFile.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
            tsmiOpenFile.Size = new System.Drawing.Size(213, 24);
            tsmiOpenFile.Text = "打开";
            tsmiOpenFile.Click += tsmiOpenFile_Click;
            // 
            // tsmiOpenFolder
            // 
            tsmiOpenFolder.Name = "tsmiOpenFolder";
            tsmiOpenFolder.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            tsmiOpenFolder.Size = new System.Drawing.Size(213, 24);
            tsmiOpenFolder.Text = "打开路径";
            tsmiOpenFolder.Click += tsmiOpenFolder_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(210, 6);
            // 
            // tsmiCopyFile
            // 
            tsmiCopyFile.Name = "tsmiCopyFile";
            tsmiCopyFile.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            tsmiCopyFile.Size = new System.Drawing.Size(213, 24);
            tsmiCopyFile.Text = "复制";
            tsmiCopyFile.Click += tsmiCopyFile_Click;
            // 
            // tsmiCopyFileName
            // 
            tsmiCopyFileName.Name = "tsmiCopyFileName";
            tsmiCopyFileName.Size = new System.Drawing.Size(213, 24);
            tsmiCopyFileName.Text = "复制名称";
            tsmiCopyFileName.Click += tsmiCopyFileName_Click;
            // 
            // tsmiCopyFileFullPath
            // 
            tsmiCopyFileFullPath.Name = "tsmiCopyFileFullPath";
            tsmiCopyFileFullPath.Size = new System.Drawing.Size(213, 24);
            tsmiCopyFileFullPath.Text = "复制完整路径和名称";
            tsmiCopyFileFullPath.Click += tsmiCopyFileFullPath_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(210, 6);
            // 
            // tsmiCutFile
            // 
            tsmiCutFile.Name = "tsmiCutFile";
            tsmiCutFile.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
            tsmiCutFile.Size = new System.Drawing.Size(213, 24);
            tsmiCutFile.Text = "剪切";
            tsmiCutFile.Click += tsmiCutFile_Click;
            // 
            // tsmiDeleteFile
            // 
            tsmiDeleteFile.Name = "tsmiDeleteFile";
            tsmiDeleteFile.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            tsmiDeleteFile.Size = new System.Drawing.Size(213, 24);
            tsmiDeleteFile.Text = "删除";
            tsmiDeleteFile.Click += tsbDelete_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(210, 6);
            // 
            // tsmiSelectAll
            // 
            tsmiSelectAll.Name = "tsmiSelectAll";
            tsmiSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            tsmiSelectAll.Size = new System.Drawing.Size(213, 24);
            tsmiSelectAll.Text = "全选";
            tsmiSelectAll.Click += tsbSelectAll_Click;
            // 
            // progressBar
            // 
            progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            progressBar.ForeColor = System.Drawing.Color.Chartreuse;
            progressBar.Location = new System.Drawing.Point(3, 713);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(1103, 5);
            progressBar.Step = 5;
            progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            progressBar.TabIndex = 2;
            // 
            // toolStripMain
            // 
            toolStripMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbSelectAll, toolStripSeparator2, tsbDelete, tsbDeleteAllExceptFirst, toolStripSeparator1, tsbSaveReport });
            toolStripMain.Location = new System.Drawing.Point(3, 4);
            toolStripMain.Name = "toolStripMain";
            toolStripMain.Size = new System.Drawing.Size(1103, 27);
            toolStripMain.TabIndex = 0;
            toolStripMain.Text = "toolStrip1";
            // 
            // tsbSelectAll
            // 
            tsbSelectAll.CheckOnClick = true;
            tsbSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tsbSelectAll.Image = (System.Drawing.Image)resources.GetObject("tsbSelectAll.Image");
            tsbSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbSelectAll.Name = "tsbSelectAll";
            tsbSelectAll.Size = new System.Drawing.Size(43, 24);
            tsbSelectAll.Text = "全选";
            tsbSelectAll.Click += tsbSelectAll_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbDelete
            // 
            tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tsbDelete.Image = (System.Drawing.Image)resources.GetObject("tsbDelete.Image");
            tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Size = new System.Drawing.Size(43, 24);
            tsbDelete.Text = "删除";
            tsbDelete.Click += tsbDelete_Click;
            // 
            // tsbDeleteAllExceptFirst
            // 
            tsbDeleteAllExceptFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tsbDeleteAllExceptFirst.Image = (System.Drawing.Image)resources.GetObject("tsbDeleteAllExceptFirst.Image");
            tsbDeleteAllExceptFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbDeleteAllExceptFirst.Name = "tsbDeleteAllExceptFirst";
            tsbDeleteAllExceptFirst.Size = new System.Drawing.Size(178, 24);
            tsbDeleteAllExceptFirst.Text = "每组保留第一个其他删除";
            tsbDeleteAllExceptFirst.Click += tsbDeleteAllExceptFirst_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbSaveReport
            // 
            tsbSaveReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            tsbSaveReport.Image = (System.Drawing.Image)resources.GetObject("tsbSaveReport.Image");
            tsbSaveReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbSaveReport.Name = "tsbSaveReport";
            tsbSaveReport.Size = new System.Drawing.Size(148, 24);
            tsbSaveReport.Text = "保存结果报告至文件";
            tsbSaveReport.Click += tsbSaveReport_Click;
            // 
            // fbdCheckDir
            // 
            fbdCheckDir.Description = "请选择查重文件夹";
            fbdCheckDir.ShowNewFolderButton = false;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
            panelHeader.Controls.Add(btnCheckDuplication);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            panelHeader.Location = new System.Drawing.Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            panelHeader.Size = new System.Drawing.Size(1109, 55);
            panelHeader.TabIndex = 2;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(4, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(531, 45);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "查找重复文件";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CheckDuplicationPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(panel2);
            Controls.Add(panelTop);
            Controls.Add(panelHeader);
            Name = "CheckDuplicationPage";
            Size = new System.Drawing.Size(1109, 880);
            panelTop.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            cmsForFileListView.ResumeLayout(false);
            toolStripMain.ResumeLayout(false);
            toolStripMain.PerformLayout();
            panelHeader.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private BravaTor.FenratraControls.DoubleBufferListView lvFiles;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ColumnHeader colFilePath;
        private System.Windows.Forms.ColumnHeader colFileSize;
        private System.Windows.Forms.ColumnHeader colModifyTime;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.TextBox txtSrcDirectory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtFileNamePattern;
        private System.Windows.Forms.CheckBox chkIncludeSubDir;
        private System.Windows.Forms.Button btnCheckDuplication;
        private System.Windows.Forms.ToolStripButton tsbSelectAll;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.FolderBrowserDialog fbdCheckDir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbSaveReport;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ToolStripButton tsbDeleteAllExceptFirst;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip cmsForFileListView;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyFileName;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyFileFullPath;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiCutFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectAll;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label lblTitle;
    }
}
