namespace BravaTor
{
    partial class ComRenamePage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            panelRight = new Panel();
            panelRules = new Panel();
            panel4 = new Panel();
            btnAddRenameRule = new Button();
            btnRename = new Button();
            panelLeft = new Panel();
            dgvFileList = new DataGridView();
            colFileNameNow = new DataGridViewTextBoxColumn();
            colFileNameNew = new DataGridViewTextBoxColumn();
            colFileDirectory = new DataGridViewTextBoxColumn();
            panel1 = new Panel();
            btnClearFileList = new Button();
            btnAddFile = new Button();
            cmsRules = new ContextMenuStrip(components);
            tsmiSameName = new ToolStripMenuItem();
            tsmiAddNo = new ToolStripMenuItem();
            tsmiReplaceString = new ToolStripMenuItem();
            tsmiInsertString = new ToolStripMenuItem();
            tsmiInsertDateTime = new ToolStripMenuItem();
            tsmiSubString = new ToolStripMenuItem();
            tsmiDeleteString = new ToolStripMenuItem();
            tsmiChangeCase = new ToolStripMenuItem();
            dlgSelectFiles = new OpenFileDialog();
            cmsAddFiles = new ContextMenuStrip(components);
            tsmiSelectFiles = new ToolStripMenuItem();
            tsmiSelectFolder = new ToolStripMenuItem();
            tsmiSelectFolderWithSub = new ToolStripMenuItem();
            fbdSelectFolder = new FolderBrowserDialog();
            panelHeader = new Panel();
            lblTitle = new Label();
            panelBody = new Panel();
            panelRight.SuspendLayout();
            panel4.SuspendLayout();
            panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvFileList).BeginInit();
            panel1.SuspendLayout();
            cmsRules.SuspendLayout();
            cmsAddFiles.SuspendLayout();
            panelHeader.SuspendLayout();
            panelBody.SuspendLayout();
            SuspendLayout();
            // 
            // panelRight
            // 
            panelRight.Controls.Add(panelRules);
            panelRight.Controls.Add(panel4);
            panelRight.Dock = DockStyle.Right;
            panelRight.Location = new Point(596, 4);
            panelRight.Margin = new Padding(3, 4, 3, 4);
            panelRight.Name = "panelRight";
            panelRight.Padding = new Padding(6, 0, 6, 0);
            panelRight.Size = new Size(498, 576);
            panelRight.TabIndex = 1;
            // 
            // panelRules
            // 
            panelRules.AutoScroll = true;
            panelRules.BorderStyle = BorderStyle.FixedSingle;
            panelRules.Dock = DockStyle.Fill;
            panelRules.Location = new Point(6, 43);
            panelRules.Margin = new Padding(3, 4, 3, 4);
            panelRules.Name = "panelRules";
            panelRules.Padding = new Padding(3, 4, 3, 4);
            panelRules.Size = new Size(486, 533);
            panelRules.TabIndex = 1;
            // 
            // panel4
            // 
            panel4.Controls.Add(btnAddRenameRule);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(6, 0);
            panel4.Margin = new Padding(4, 5, 4, 5);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(10, 3, 10, 3);
            panel4.Size = new Size(486, 43);
            panel4.TabIndex = 0;
            // 
            // btnAddRenameRule
            // 
            btnAddRenameRule.Dock = DockStyle.Left;
            btnAddRenameRule.Location = new Point(10, 3);
            btnAddRenameRule.Margin = new Padding(4, 5, 4, 5);
            btnAddRenameRule.Name = "btnAddRenameRule";
            btnAddRenameRule.Size = new Size(152, 37);
            btnAddRenameRule.TabIndex = 0;
            btnAddRenameRule.Text = "+ 添加规则";
            btnAddRenameRule.UseVisualStyleBackColor = true;
            btnAddRenameRule.Click += btnAddRenameRule_Click;
            // 
            // btnRename
            // 
            btnRename.BackColor = SystemColors.Control;
            btnRename.Dock = DockStyle.Right;
            btnRename.Location = new Point(922, 5);
            btnRename.Margin = new Padding(4, 5, 4, 5);
            btnRename.Name = "btnRename";
            btnRename.Size = new Size(171, 45);
            btnRename.TabIndex = 1;
            btnRename.Text = "开始改名";
            btnRename.UseVisualStyleBackColor = false;
            btnRename.Click += btnRename_Click;
            // 
            // panelLeft
            // 
            panelLeft.Controls.Add(dgvFileList);
            panelLeft.Controls.Add(panel1);
            panelLeft.Dock = DockStyle.Fill;
            panelLeft.Location = new Point(3, 4);
            panelLeft.Margin = new Padding(3, 4, 3, 4);
            panelLeft.Name = "panelLeft";
            panelLeft.Padding = new Padding(6, 0, 6, 0);
            panelLeft.Size = new Size(593, 576);
            panelLeft.TabIndex = 2;
            // 
            // dgvFileList
            // 
            dgvFileList.AllowDrop = true;
            dgvFileList.AllowUserToAddRows = false;
            dgvFileList.AllowUserToDeleteRows = false;
            dgvFileList.AllowUserToResizeRows = false;
            dgvFileList.BackgroundColor = SystemColors.Control;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvFileList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvFileList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvFileList.Columns.AddRange(new DataGridViewColumn[] { colFileNameNow, colFileNameNew, colFileDirectory });
            dgvFileList.Dock = DockStyle.Fill;
            dgvFileList.Location = new Point(6, 43);
            dgvFileList.Margin = new Padding(4, 5, 4, 5);
            dgvFileList.Name = "dgvFileList";
            dgvFileList.RowHeadersVisible = false;
            dgvFileList.RowHeadersWidth = 10;
            dgvFileList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvFileList.RowTemplate.Height = 23;
            dgvFileList.Size = new Size(581, 533);
            dgvFileList.TabIndex = 0;
            dgvFileList.DragDrop += dgvFileList_DragDrop;
            dgvFileList.DragEnter += dgvFileList_DragEnter;
            // 
            // colFileNameNow
            // 
            colFileNameNow.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colFileNameNow.HeaderText = "文件名";
            colFileNameNow.MinimumWidth = 6;
            colFileNameNow.Name = "colFileNameNow";
            colFileNameNow.ReadOnly = true;
            // 
            // colFileNameNew
            // 
            colFileNameNew.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colFileNameNew.HeaderText = "新文件名";
            colFileNameNew.MinimumWidth = 6;
            colFileNameNew.Name = "colFileNameNew";
            colFileNameNew.ReadOnly = true;
            colFileNameNew.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colFileDirectory
            // 
            colFileDirectory.HeaderText = "文件目录";
            colFileDirectory.MinimumWidth = 6;
            colFileDirectory.Name = "colFileDirectory";
            colFileDirectory.ReadOnly = true;
            colFileDirectory.Visible = false;
            colFileDirectory.Width = 125;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnClearFileList);
            panel1.Controls.Add(btnAddFile);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(6, 0);
            panel1.Margin = new Padding(3, 4, 3, 4);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(3);
            panel1.Size = new Size(581, 43);
            panel1.TabIndex = 1;
            // 
            // btnClearFileList
            // 
            btnClearFileList.Dock = DockStyle.Left;
            btnClearFileList.Location = new Point(155, 3);
            btnClearFileList.Margin = new Padding(4, 5, 4, 5);
            btnClearFileList.Name = "btnClearFileList";
            btnClearFileList.Size = new Size(152, 37);
            btnClearFileList.TabIndex = 2;
            btnClearFileList.Text = "- 清空列表";
            btnClearFileList.UseVisualStyleBackColor = true;
            btnClearFileList.Click += btnClearFileList_Click;
            // 
            // btnAddFile
            // 
            btnAddFile.Dock = DockStyle.Left;
            btnAddFile.Location = new Point(3, 3);
            btnAddFile.Margin = new Padding(4, 5, 4, 5);
            btnAddFile.Name = "btnAddFile";
            btnAddFile.Size = new Size(152, 37);
            btnAddFile.TabIndex = 1;
            btnAddFile.Text = "+ 添加文件";
            btnAddFile.UseVisualStyleBackColor = true;
            btnAddFile.Click += btnAddFile_Click;
            // 
            // cmsRules
            // 
            cmsRules.ImageScalingSize = new Size(20, 20);
            cmsRules.Items.AddRange(new ToolStripItem[] { tsmiSameName, tsmiAddNo, tsmiReplaceString, tsmiInsertString, tsmiInsertDateTime, tsmiSubString, tsmiDeleteString, tsmiChangeCase });
            cmsRules.Name = "cmsRules";
            cmsRules.Size = new Size(154, 196);
            // 
            // tsmiSameName
            // 
            tsmiSameName.Name = "tsmiSameName";
            tsmiSameName.Size = new Size(153, 24);
            tsmiSameName.Text = "统一名称";
            // 
            // tsmiAddNo
            // 
            tsmiAddNo.Name = "tsmiAddNo";
            tsmiAddNo.Size = new Size(153, 24);
            tsmiAddNo.Text = "添加编号";
            // 
            // tsmiReplaceString
            // 
            tsmiReplaceString.Name = "tsmiReplaceString";
            tsmiReplaceString.Size = new Size(153, 24);
            tsmiReplaceString.Text = "替换字符";
            // 
            // tsmiInsertString
            // 
            tsmiInsertString.Name = "tsmiInsertString";
            tsmiInsertString.Size = new Size(153, 24);
            tsmiInsertString.Text = "插入字符";
            // 
            // tsmiInsertDateTime
            // 
            tsmiInsertDateTime.Name = "tsmiInsertDateTime";
            tsmiInsertDateTime.Size = new Size(153, 24);
            tsmiInsertDateTime.Text = "插入日期";
            // 
            // tsmiSubString
            // 
            tsmiSubString.Name = "tsmiSubString";
            tsmiSubString.Size = new Size(153, 24);
            tsmiSubString.Text = "截取字符";
            tsmiSubString.Visible = false;
            // 
            // tsmiDeleteString
            // 
            tsmiDeleteString.Name = "tsmiDeleteString";
            tsmiDeleteString.Size = new Size(153, 24);
            tsmiDeleteString.Text = "删除字符";
            // 
            // tsmiChangeCase
            // 
            tsmiChangeCase.Name = "tsmiChangeCase";
            tsmiChangeCase.Size = new Size(153, 24);
            tsmiChangeCase.Text = "修改大小写";
            // 
            // dlgSelectFiles
            // 
            dlgSelectFiles.DefaultExt = "*.*";
            dlgSelectFiles.Multiselect = true;
            // 
            // cmsAddFiles
            // 
            cmsAddFiles.ImageScalingSize = new Size(20, 20);
            cmsAddFiles.Items.AddRange(new ToolStripItem[] { tsmiSelectFiles, tsmiSelectFolder, tsmiSelectFolderWithSub });
            cmsAddFiles.Name = "cmsAddFiles";
            cmsAddFiles.Size = new Size(239, 76);
            // 
            // tsmiSelectFiles
            // 
            tsmiSelectFiles.Name = "tsmiSelectFiles";
            tsmiSelectFiles.Size = new Size(238, 24);
            tsmiSelectFiles.Text = "选择文件";
            tsmiSelectFiles.Click += tsmiSelectFiles_Click;
            // 
            // tsmiSelectFolder
            // 
            tsmiSelectFolder.Name = "tsmiSelectFolder";
            tsmiSelectFolder.Size = new Size(238, 24);
            tsmiSelectFolder.Text = "选择文件夹";
            tsmiSelectFolder.Click += tsmiSelectFolder_Click;
            // 
            // tsmiSelectFolderWithSub
            // 
            tsmiSelectFolderWithSub.Name = "tsmiSelectFolderWithSub";
            tsmiSelectFolderWithSub.Size = new Size(238, 24);
            tsmiSelectFolderWithSub.Text = "选择文件夹(含子文件夹)";
            tsmiSelectFolderWithSub.Click += tsmiSelectFolderWithSub_Click;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = SystemColors.HotTrack;
            panelHeader.Controls.Add(btnRename);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new Padding(4, 5, 4, 5);
            panelHeader.Size = new Size(1097, 55);
            panelHeader.TabIndex = 3;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(4, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(531, 45);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "批量文件改名";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panelBody
            // 
            panelBody.AutoScroll = true;
            panelBody.Controls.Add(panelLeft);
            panelBody.Controls.Add(panelRight);
            panelBody.Dock = DockStyle.Fill;
            panelBody.Location = new Point(0, 55);
            panelBody.Margin = new Padding(3, 4, 3, 4);
            panelBody.Name = "panelBody";
            panelBody.Padding = new Padding(3, 4, 3, 4);
            panelBody.Size = new Size(1097, 584);
            panelBody.TabIndex = 4;
            // 
            // ComRenamePage
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(panelBody);
            Controls.Add(panelHeader);
            Name = "ComRenamePage";
            Size = new Size(1097, 639);
            panelRight.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvFileList).EndInit();
            panel1.ResumeLayout(false);
            cmsRules.ResumeLayout(false);
            cmsAddFiles.ResumeLayout(false);
            panelHeader.ResumeLayout(false);
            panelBody.ResumeLayout(false);
            ResumeLayout(false);
        }

        private Panel panelRight;
        private Panel panelLeft;
        private DataGridView dgvFileList;
        private Panel panel4;
        private Button btnAddRenameRule;
        private Button btnRename;
        private Panel panel1;
        private Button btnAddFile;
        private Button btnClearFileList;
        private ContextMenuStrip cmsRules;
        private ToolStripMenuItem tsmiSameName;
        private ToolStripMenuItem tsmiAddNo;
        private ToolStripMenuItem tsmiReplaceString;
        private ToolStripMenuItem tsmiInsertString;
        private ToolStripMenuItem tsmiInsertDateTime;
        private ToolStripMenuItem tsmiSubString;
        private ToolStripMenuItem tsmiDeleteString;
        private ToolStripMenuItem tsmiChangeCase;
        private OpenFileDialog dlgSelectFiles;
        private Panel panelRules;
        private DataGridViewTextBoxColumn colFileNameNow;
        private DataGridViewTextBoxColumn colFileNameNew;
        private DataGridViewTextBoxColumn colFileDirectory;
        private ContextMenuStrip cmsAddFiles;
        private ToolStripMenuItem tsmiSelectFiles;
        private ToolStripMenuItem tsmiSelectFolder;
        private ToolStripMenuItem tsmiSelectFolderWithSub;
        private FolderBrowserDialog fbdSelectFolder;
        private Panel panelHeader;
        private Label lblTitle;
        private Panel panelBody;
    }
}
