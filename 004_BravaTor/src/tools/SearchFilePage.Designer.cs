namespace BravaTor.tools;

partial class SearchFilePage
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
        this.components = new System.ComponentModel.Container();
        this.panelTop = new System.Windows.Forms.Panel();
        this.panel4 = new System.Windows.Forms.Panel();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.txtFileSizeTo = new System.Windows.Forms.TextBox();
        this.txtFileSizeFrom = new System.Windows.Forms.TextBox();
        this.cboFileSizeToUnit = new System.Windows.Forms.ComboBox();
        this.cboFileSizeFromUnit = new System.Windows.Forms.ComboBox();
        this.label4 = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.label5 = new System.Windows.Forms.Label();
        this.txtSearchKey = new System.Windows.Forms.TextBox();
        this.chkMatchCase = new System.Windows.Forms.CheckBox();
        this.chkMatchPath = new System.Windows.Forms.CheckBox();
        this.txtSrcDirectory = new System.Windows.Forms.TextBox();
        this.btnSelectFolder = new System.Windows.Forms.Button();
        this.chkContainSub = new System.Windows.Forms.CheckBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.label3 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.dtpToUpdTime = new System.Windows.Forms.DateTimePicker();
        this.dtpFromUpdTime = new System.Windows.Forms.DateTimePicker();
        this.groupBox1 = new Fenratra.Winform.Com.FenratraControls.FenratraRadioGroupBox(this.components);
        this.rdoAll = new System.Windows.Forms.RadioButton();
        this.rdoDoc = new System.Windows.Forms.RadioButton();
        this.rdoProgram = new System.Windows.Forms.RadioButton();
        this.rdoPicture = new System.Windows.Forms.RadioButton();
        this.rdoEmptyFolder = new System.Windows.Forms.RadioButton();
        this.rdoFolder = new System.Windows.Forms.RadioButton();
        this.rdoVideo = new System.Windows.Forms.RadioButton();
        this.rdoZip = new System.Windows.Forms.RadioButton();
        this.rdoAudio = new System.Windows.Forms.RadioButton();
        this.btnSearch = new System.Windows.Forms.Button();
        this.panel2 = new System.Windows.Forms.Panel();
        this.lvFiles = new BravaTor.FenratraControls.DoubleBufferListView();
        this.colFileName = new System.Windows.Forms.ColumnHeader();
        this.colFilePath = new System.Windows.Forms.ColumnHeader();
        this.colFileSize = new System.Windows.Forms.ColumnHeader();
        this.colModifyTime = new System.Windows.Forms.ColumnHeader();
        this.cmsForFileListView = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tsmiOpenFile = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.tsmiCopyFile = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiCopyFileName = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiCopyFileFullPath = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiCopyFileWithTree = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiCopyFileRenameWithPath = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiCopyToMultiFolder = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.tsmiCutFile = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.tsmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.tsmiImportFiles = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiImportFileListFromClipboard = new System.Windows.Forms.ToolStripMenuItem();
        this.tsmiExportFiles = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.tsmiClearFiles = new System.Windows.Forms.ToolStripMenuItem();
        this.fbdCheckDir = new System.Windows.Forms.FolderBrowserDialog();
        this.panelHeader = new System.Windows.Forms.Panel();
        this.lblTitle = new System.Windows.Forms.Label();
        this.panelTop.SuspendLayout();
        this.panel4.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.cmsForFileListView.SuspendLayout();
        this.panelHeader.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelTop
        // 
        this.panelTop.Controls.Add(this.panel4);
        this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelTop.Location = new System.Drawing.Point(0, 55);
        this.panelTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.panelTop.Name = "panelTop";
        this.panelTop.Size = new System.Drawing.Size(1143, 227);
        this.panelTop.TabIndex = 0;
        // 
        // panel4
        // 
        this.panel4.Controls.Add(this.groupBox4);
        this.panel4.Controls.Add(this.groupBox3);
        this.panel4.Controls.Add(this.groupBox2);
        this.panel4.Controls.Add(this.groupBox1);
        this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel4.Location = new System.Drawing.Point(0, 0);
        this.panel4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.panel4.Name = "panel4";
        this.panel4.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.panel4.Size = new System.Drawing.Size(1143, 227);
        this.panel4.TabIndex = 1;
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.txtFileSizeTo);
        this.groupBox4.Controls.Add(this.txtFileSizeFrom);
        this.groupBox4.Controls.Add(this.cboFileSizeToUnit);
        this.groupBox4.Controls.Add(this.cboFileSizeFromUnit);
        this.groupBox4.Controls.Add(this.label4);
        this.groupBox4.Controls.Add(this.label1);
        this.groupBox4.Location = new System.Drawing.Point(838, 123);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Size = new System.Drawing.Size(265, 92);
        this.groupBox4.TabIndex = 8;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "文件大小";
        // 
        // txtFileSizeTo
        // 
        this.txtFileSizeTo.Location = new System.Drawing.Point(51, 58);
        this.txtFileSizeTo.Name = "txtFileSizeTo";
        this.txtFileSizeTo.Size = new System.Drawing.Size(131, 27);
        this.txtFileSizeTo.TabIndex = 5;
        // 
        // txtFileSizeFrom
        // 
        this.txtFileSizeFrom.Location = new System.Drawing.Point(51, 28);
        this.txtFileSizeFrom.Name = "txtFileSizeFrom";
        this.txtFileSizeFrom.Size = new System.Drawing.Size(131, 27);
        this.txtFileSizeFrom.TabIndex = 5;
        // 
        // cboFileSizeToUnit
        // 
        this.cboFileSizeToUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboFileSizeToUnit.FormattingEnabled = true;
        this.cboFileSizeToUnit.Items.AddRange(new object[] { "KB", "MB", "GB", "TB" });
        this.cboFileSizeToUnit.Location = new System.Drawing.Point(188, 57);
        this.cboFileSizeToUnit.Name = "cboFileSizeToUnit";
        this.cboFileSizeToUnit.Size = new System.Drawing.Size(61, 28);
        this.cboFileSizeToUnit.TabIndex = 4;
        // 
        // cboFileSizeFromUnit
        // 
        this.cboFileSizeFromUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboFileSizeFromUnit.FormattingEnabled = true;
        this.cboFileSizeFromUnit.Items.AddRange(new object[] { "KB", "MB", "GB", "TB" });
        this.cboFileSizeFromUnit.Location = new System.Drawing.Point(188, 27);
        this.cboFileSizeFromUnit.Name = "cboFileSizeFromUnit";
        this.cboFileSizeFromUnit.Size = new System.Drawing.Size(61, 28);
        this.cboFileSizeFromUnit.TabIndex = 4;
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(6, 60);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(39, 20);
        this.label4.TabIndex = 2;
        this.label4.Text = "小于";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(6, 32);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(39, 20);
        this.label1.TabIndex = 2;
        this.label1.Text = "大于";
        // 
        // groupBox3
        // 
        this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.groupBox3.Controls.Add(this.label5);
        this.groupBox3.Controls.Add(this.txtSearchKey);
        this.groupBox3.Controls.Add(this.chkMatchCase);
        this.groupBox3.Controls.Add(this.chkMatchPath);
        this.groupBox3.Controls.Add(this.txtSrcDirectory);
        this.groupBox3.Controls.Add(this.btnSelectFolder);
        this.groupBox3.Controls.Add(this.chkContainSub);
        this.groupBox3.Location = new System.Drawing.Point(7, 12);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(1130, 101);
        this.groupBox3.TabIndex = 7;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "搜索路径及文件名关键字";
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(13, 63);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(129, 32);
        this.label5.TabIndex = 5;
        this.label5.Text = "文件名关键字";
        this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // txtSearchKey
        // 
        this.txtSearchKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.txtSearchKey.Location = new System.Drawing.Point(148, 63);
        this.txtSearchKey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.txtSearchKey.Name = "txtSearchKey";
        this.txtSearchKey.Size = new System.Drawing.Size(702, 27);
        this.txtSearchKey.TabIndex = 3;
        // 
        // chkMatchCase
        // 
        this.chkMatchCase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.chkMatchCase.AutoSize = true;
        this.chkMatchCase.Location = new System.Drawing.Point(890, 63);
        this.chkMatchCase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.chkMatchCase.Name = "chkMatchCase";
        this.chkMatchCase.Size = new System.Drawing.Size(106, 24);
        this.chkMatchCase.TabIndex = 4;
        this.chkMatchCase.Text = "区分大小写";
        this.chkMatchCase.UseVisualStyleBackColor = true;
        // 
        // chkMatchPath
        // 
        this.chkMatchPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.chkMatchPath.AutoSize = true;
        this.chkMatchPath.Location = new System.Drawing.Point(1024, 63);
        this.chkMatchPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.chkMatchPath.Name = "chkMatchPath";
        this.chkMatchPath.Size = new System.Drawing.Size(91, 24);
        this.chkMatchPath.TabIndex = 4;
        this.chkMatchPath.Text = "匹配路径";
        this.chkMatchPath.UseVisualStyleBackColor = true;
        // 
        // txtSrcDirectory
        // 
        this.txtSrcDirectory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.txtSrcDirectory.Location = new System.Drawing.Point(148, 28);
        this.txtSrcDirectory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.txtSrcDirectory.Name = "txtSrcDirectory";
        this.txtSrcDirectory.Size = new System.Drawing.Size(702, 27);
        this.txtSrcDirectory.TabIndex = 1;
        // 
        // btnSelectFolder
        // 
        this.btnSelectFolder.Location = new System.Drawing.Point(13, 25);
        this.btnSelectFolder.Name = "btnSelectFolder";
        this.btnSelectFolder.Size = new System.Drawing.Size(129, 35);
        this.btnSelectFolder.TabIndex = 0;
        this.btnSelectFolder.Text = "搜索路径";
        this.btnSelectFolder.UseVisualStyleBackColor = true;
        this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
        // 
        // chkContainSub
        // 
        this.chkContainSub.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        this.chkContainSub.AutoSize = true;
        this.chkContainSub.Checked = true;
        this.chkContainSub.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkContainSub.Location = new System.Drawing.Point(890, 31);
        this.chkContainSub.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.chkContainSub.Name = "chkContainSub";
        this.chkContainSub.Size = new System.Drawing.Size(121, 24);
        this.chkContainSub.TabIndex = 4;
        this.chkContainSub.Text = "包含子文件夹";
        this.chkContainSub.UseVisualStyleBackColor = true;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.label3);
        this.groupBox2.Controls.Add(this.label2);
        this.groupBox2.Controls.Add(this.dtpToUpdTime);
        this.groupBox2.Controls.Add(this.dtpFromUpdTime);
        this.groupBox2.Location = new System.Drawing.Point(495, 123);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(319, 93);
        this.groupBox2.TabIndex = 6;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "文件修改时间";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(11, 60);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(24, 20);
        this.label3.TabIndex = 1;
        this.label3.Text = "至";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(12, 32);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(24, 20);
        this.label2.TabIndex = 1;
        this.label2.Text = "自";
        // 
        // dtpToUpdTime
        // 
        this.dtpToUpdTime.Checked = false;
        this.dtpToUpdTime.CustomFormat = "yyyy年MM月dd日 HH:mm";
        this.dtpToUpdTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpToUpdTime.Location = new System.Drawing.Point(42, 58);
        this.dtpToUpdTime.Name = "dtpToUpdTime";
        this.dtpToUpdTime.ShowCheckBox = true;
        this.dtpToUpdTime.Size = new System.Drawing.Size(271, 27);
        this.dtpToUpdTime.TabIndex = 0;
        // 
        // dtpFromUpdTime
        // 
        this.dtpFromUpdTime.Checked = false;
        this.dtpFromUpdTime.CustomFormat = "yyyy年MM月dd日 HH:mm";
        this.dtpFromUpdTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.dtpFromUpdTime.Location = new System.Drawing.Point(42, 25);
        this.dtpFromUpdTime.Name = "dtpFromUpdTime";
        this.dtpFromUpdTime.ShowCheckBox = true;
        this.dtpFromUpdTime.Size = new System.Drawing.Size(271, 27);
        this.dtpFromUpdTime.TabIndex = 0;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.rdoAll);
        this.groupBox1.Controls.Add(this.rdoDoc);
        this.groupBox1.Controls.Add(this.rdoProgram);
        this.groupBox1.Controls.Add(this.rdoPicture);
        this.groupBox1.Controls.Add(this.rdoEmptyFolder);
        this.groupBox1.Controls.Add(this.rdoFolder);
        this.groupBox1.Controls.Add(this.rdoVideo);
        this.groupBox1.Controls.Add(this.rdoZip);
        this.groupBox1.Controls.Add(this.rdoAudio);
        this.groupBox1.Location = new System.Drawing.Point(7, 123);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(463, 93);
        this.groupBox1.TabIndex = 6;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "文件类型";
        // 
        // rdoAll
        // 
        this.rdoAll.AutoSize = true;
        this.rdoAll.Checked = true;
        this.rdoAll.Location = new System.Drawing.Point(19, 28);
        this.rdoAll.Name = "rdoAll";
        this.rdoAll.Size = new System.Drawing.Size(60, 24);
        this.rdoAll.TabIndex = 5;
        this.rdoAll.TabStop = true;
        this.rdoAll.Text = "所有";
        this.rdoAll.UseVisualStyleBackColor = true;
        // 
        // rdoDoc
        // 
        this.rdoDoc.AutoSize = true;
        this.rdoDoc.Location = new System.Drawing.Point(95, 28);
        this.rdoDoc.Name = "rdoDoc";
        this.rdoDoc.Size = new System.Drawing.Size(60, 24);
        this.rdoDoc.TabIndex = 5;
        this.rdoDoc.TabStop = true;
        this.rdoDoc.Text = "文档";
        this.rdoDoc.UseVisualStyleBackColor = true;
        // 
        // rdoProgram
        // 
        this.rdoProgram.AutoSize = true;
        this.rdoProgram.Location = new System.Drawing.Point(130, 57);
        this.rdoProgram.Name = "rdoProgram";
        this.rdoProgram.Size = new System.Drawing.Size(90, 24);
        this.rdoProgram.TabIndex = 5;
        this.rdoProgram.TabStop = true;
        this.rdoProgram.Text = "程序文件";
        this.rdoProgram.UseVisualStyleBackColor = true;
        // 
        // rdoPicture
        // 
        this.rdoPicture.AutoSize = true;
        this.rdoPicture.Location = new System.Drawing.Point(171, 28);
        this.rdoPicture.Name = "rdoPicture";
        this.rdoPicture.Size = new System.Drawing.Size(60, 24);
        this.rdoPicture.TabIndex = 5;
        this.rdoPicture.TabStop = true;
        this.rdoPicture.Text = "图片";
        this.rdoPicture.UseVisualStyleBackColor = true;
        // 
        // rdoEmptyFolder
        // 
        this.rdoEmptyFolder.AutoSize = true;
        this.rdoEmptyFolder.Location = new System.Drawing.Point(333, 59);
        this.rdoEmptyFolder.Name = "rdoEmptyFolder";
        this.rdoEmptyFolder.Size = new System.Drawing.Size(90, 24);
        this.rdoEmptyFolder.TabIndex = 5;
        this.rdoEmptyFolder.TabStop = true;
        this.rdoEmptyFolder.Text = "空文件夹";
        this.rdoEmptyFolder.UseVisualStyleBackColor = true;
        // 
        // rdoFolder
        // 
        this.rdoFolder.AutoSize = true;
        this.rdoFolder.Location = new System.Drawing.Point(237, 59);
        this.rdoFolder.Name = "rdoFolder";
        this.rdoFolder.Size = new System.Drawing.Size(75, 24);
        this.rdoFolder.TabIndex = 5;
        this.rdoFolder.TabStop = true;
        this.rdoFolder.Text = "文件夹";
        this.rdoFolder.UseVisualStyleBackColor = true;
        // 
        // rdoVideo
        // 
        this.rdoVideo.AutoSize = true;
        this.rdoVideo.Location = new System.Drawing.Point(247, 28);
        this.rdoVideo.Name = "rdoVideo";
        this.rdoVideo.Size = new System.Drawing.Size(60, 24);
        this.rdoVideo.TabIndex = 5;
        this.rdoVideo.TabStop = true;
        this.rdoVideo.Text = "视频";
        this.rdoVideo.UseVisualStyleBackColor = true;
        // 
        // rdoZip
        // 
        this.rdoZip.AutoSize = true;
        this.rdoZip.Location = new System.Drawing.Point(19, 57);
        this.rdoZip.Name = "rdoZip";
        this.rdoZip.Size = new System.Drawing.Size(90, 24);
        this.rdoZip.TabIndex = 5;
        this.rdoZip.TabStop = true;
        this.rdoZip.Text = "压缩文件";
        this.rdoZip.UseVisualStyleBackColor = true;
        // 
        // rdoAudio
        // 
        this.rdoAudio.AutoSize = true;
        this.rdoAudio.Location = new System.Drawing.Point(326, 28);
        this.rdoAudio.Name = "rdoAudio";
        this.rdoAudio.Size = new System.Drawing.Size(60, 24);
        this.rdoAudio.TabIndex = 5;
        this.rdoAudio.TabStop = true;
        this.rdoAudio.Text = "音频";
        this.rdoAudio.UseVisualStyleBackColor = true;
        // 
        // btnSearch
        // 
        this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
        this.btnSearch.Location = new System.Drawing.Point(993, 5);
        this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.btnSearch.Name = "btnSearch";
        this.btnSearch.Size = new System.Drawing.Size(146, 45);
        this.btnSearch.TabIndex = 0;
        this.btnSearch.Text = "开始搜索";
        this.btnSearch.UseVisualStyleBackColor = true;
        this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.lvFiles);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Location = new System.Drawing.Point(0, 282);
        this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.panel2.Name = "panel2";
        this.panel2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.panel2.Size = new System.Drawing.Size(1143, 598);
        this.panel2.TabIndex = 1;
        // 
        // lvFiles
        // 
        this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colFileName, this.colFilePath, this.colFileSize, this.colModifyTime });
        this.lvFiles.ContextMenuStrip = this.cmsForFileListView;
        this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvFiles.FullRowSelect = true;
        this.lvFiles.Location = new System.Drawing.Point(3, 4);
        this.lvFiles.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        this.lvFiles.Name = "lvFiles";
        this.lvFiles.ShowGroups = false;
        this.lvFiles.Size = new System.Drawing.Size(1137, 590);
        this.lvFiles.TabIndex = 1;
        this.lvFiles.UseCompatibleStateImageBehavior = false;
        this.lvFiles.View = System.Windows.Forms.View.Details;
        this.lvFiles.DoubleClick += new System.EventHandler(this.tsmiOpenFile_Click);
        // 
        // colFileName
        // 
        this.colFileName.Text = "名称";
        this.colFileName.Width = 200;
        // 
        // colFilePath
        // 
        this.colFilePath.Text = "路径";
        this.colFilePath.Width = 300;
        // 
        // colFileSize
        // 
        this.colFileSize.Text = "大小";
        this.colFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.colFileSize.Width = 100;
        // 
        // colModifyTime
        // 
        this.colModifyTime.Text = "修改时间";
        this.colModifyTime.Width = 180;
        // 
        // cmsForFileListView
        // 
        this.cmsForFileListView.ImageScalingSize = new System.Drawing.Size(20, 20);
        this.cmsForFileListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
        {
            this.tsmiOpenFile, this.tsmiOpenFolder, this.toolStripSeparator2, this.tsmiCopyFile,
            this.tsmiCopyFileName, this.tsmiCopyFileFullPath, this.tsmiCopyFileWithTree,
            this.tsmiCopyFileRenameWithPath, this.tsmiCopyToMultiFolder, this.toolStripSeparator1,
            this.tsmiCutFile, this.tsmiDeleteFile, this.toolStripSeparator3, this.tsmiSelectAll,
            this.toolStripSeparator4, this.tsmiImportFiles, this.tsmiImportFileListFromClipboard,
            this.tsmiExportFiles, this.toolStripSeparator5, this.tsmiClearFiles
        });
        this.cmsForFileListView.Name = "cmsForFileListView";
        this.cmsForFileListView.Size = new System.Drawing.Size(353, 394);
        this.cmsForFileListView.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cmsForFileListView_Closed);
        this.cmsForFileListView.Opening += new System.ComponentModel.CancelEventHandler(this.cmsForFileListView_Opening);
        // 
        // tsmiOpenFile
        // 
        this.tsmiOpenFile.Name = "tsmiOpenFile";
        this.tsmiOpenFile.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R;
        this.tsmiOpenFile.Size = new System.Drawing.Size(352, 24);
        this.tsmiOpenFile.Text = "打开";
        this.tsmiOpenFile.Click += new System.EventHandler(this.tsmiOpenFile_Click);
        // 
        // tsmiOpenFolder
        // 
        this.tsmiOpenFolder.Name = "tsmiOpenFolder";
        this.tsmiOpenFolder.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
        this.tsmiOpenFolder.Size = new System.Drawing.Size(352, 24);
        this.tsmiOpenFolder.Text = "打开路径";
        this.tsmiOpenFolder.Click += new System.EventHandler(this.tsmiOpenFolder_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(349, 6);
        // 
        // tsmiCopyFile
        // 
        this.tsmiCopyFile.Name = "tsmiCopyFile";
        this.tsmiCopyFile.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
        this.tsmiCopyFile.Size = new System.Drawing.Size(352, 24);
        this.tsmiCopyFile.Text = "复制";
        this.tsmiCopyFile.Click += new System.EventHandler(this.tsmiCopyFile_Click);
        // 
        // tsmiCopyFileName
        // 
        this.tsmiCopyFileName.Name = "tsmiCopyFileName";
        this.tsmiCopyFileName.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.C;
        this.tsmiCopyFileName.Size = new System.Drawing.Size(352, 24);
        this.tsmiCopyFileName.Text = "复制名称";
        this.tsmiCopyFileName.Click += new System.EventHandler(this.tsmiCopyFileName_Click);
        // 
        // tsmiCopyFileFullPath
        // 
        this.tsmiCopyFileFullPath.Name = "tsmiCopyFileFullPath";
        this.tsmiCopyFileFullPath.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F;
        this.tsmiCopyFileFullPath.Size = new System.Drawing.Size(352, 24);
        this.tsmiCopyFileFullPath.Text = "复制完整路径和名称";
        this.tsmiCopyFileFullPath.Click += new System.EventHandler(this.tsmiCopyFileFullPath_Click);
        // 
        // tsmiCopyFileWithTree
        // 
        this.tsmiCopyFileWithTree.Name = "tsmiCopyFileWithTree";
        this.tsmiCopyFileWithTree.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.T;
        this.tsmiCopyFileWithTree.Size = new System.Drawing.Size(352, 24);
        this.tsmiCopyFileWithTree.Text = "复制到(保持路径目录结构)";
        this.tsmiCopyFileWithTree.Click += new System.EventHandler(this.tsmiCopyFileWithTree_Click);
        // 
        // tsmiCopyFileRenameWithPath
        // 
        this.tsmiCopyFileRenameWithPath.Name = "tsmiCopyFileRenameWithPath";
        this.tsmiCopyFileRenameWithPath.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.P;
        this.tsmiCopyFileRenameWithPath.Size = new System.Drawing.Size(352, 24);
        this.tsmiCopyFileRenameWithPath.Text = "复制到(将路径加到名称中)";
        this.tsmiCopyFileRenameWithPath.Click += new System.EventHandler(this.tsmiCopyFileRenameWithPath_Click);
        // 
        // tsmiCopyToMultiFolder
        // 
        this.tsmiCopyToMultiFolder.Name = "tsmiCopyToMultiFolder";
        this.tsmiCopyToMultiFolder.Size = new System.Drawing.Size(352, 24);
        this.tsmiCopyToMultiFolder.Text = "复制到多个目录";
        this.tsmiCopyToMultiFolder.Click += new System.EventHandler(this.tsmiCopyToMultiFolder_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(349, 6);
        // 
        // tsmiCutFile
        // 
        this.tsmiCutFile.Name = "tsmiCutFile";
        this.tsmiCutFile.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X;
        this.tsmiCutFile.Size = new System.Drawing.Size(352, 24);
        this.tsmiCutFile.Text = "剪切";
        this.tsmiCutFile.Click += new System.EventHandler(this.tsmiCutFile_Click);
        // 
        // tsmiDeleteFile
        // 
        this.tsmiDeleteFile.Name = "tsmiDeleteFile";
        this.tsmiDeleteFile.ShortcutKeys = System.Windows.Forms.Keys.Delete;
        this.tsmiDeleteFile.Size = new System.Drawing.Size(352, 24);
        this.tsmiDeleteFile.Text = "删除";
        this.tsmiDeleteFile.Click += new System.EventHandler(this.tsmiDeleteFile_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(349, 6);
        // 
        // tsmiSelectAll
        // 
        this.tsmiSelectAll.Name = "tsmiSelectAll";
        this.tsmiSelectAll.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
        this.tsmiSelectAll.Size = new System.Drawing.Size(352, 24);
        this.tsmiSelectAll.Text = "全选";
        this.tsmiSelectAll.Click += new System.EventHandler(this.tsmiSelectAll_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(349, 6);
        // 
        // tsmiImportFiles
        // 
        this.tsmiImportFiles.Name = "tsmiImportFiles";
        this.tsmiImportFiles.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I;
        this.tsmiImportFiles.Size = new System.Drawing.Size(352, 24);
        this.tsmiImportFiles.Text = "导入(从清单文件)";
        this.tsmiImportFiles.Click += new System.EventHandler(this.tsmiImportFiles_Click);
        // 
        // tsmiImportFileListFromClipboard
        // 
        this.tsmiImportFileListFromClipboard.Name = "tsmiImportFileListFromClipboard";
        this.tsmiImportFileListFromClipboard.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
        this.tsmiImportFileListFromClipboard.Size = new System.Drawing.Size(352, 24);
        this.tsmiImportFileListFromClipboard.Text = "导入(从剪切板)";
        this.tsmiImportFileListFromClipboard.Click += new System.EventHandler(this.tsmiImportFileListFromClipboard_Click);
        // 
        // tsmiExportFiles
        // 
        this.tsmiExportFiles.Name = "tsmiExportFiles";
        this.tsmiExportFiles.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E;
        this.tsmiExportFiles.Size = new System.Drawing.Size(352, 24);
        this.tsmiExportFiles.Text = "导出";
        this.tsmiExportFiles.Click += new System.EventHandler(this.tsmiExportFiles_Click);
        // 
        // toolStripSeparator5
        // 
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        this.toolStripSeparator5.Size = new System.Drawing.Size(349, 6);
        // 
        // tsmiClearFiles
        // 
        this.tsmiClearFiles.Name = "tsmiClearFiles";
        this.tsmiClearFiles.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.L;
        this.tsmiClearFiles.Size = new System.Drawing.Size(352, 24);
        this.tsmiClearFiles.Text = "清空";
        this.tsmiClearFiles.Click += new System.EventHandler(this.tsmiClearFiles_Click);
        // 
        // fbdCheckDir
        // 
        this.fbdCheckDir.Description = "请选择搜索文件夹";
        this.fbdCheckDir.ShowNewFolderButton = false;
        // 
        // panelHeader
        // 
        this.panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
        this.panelHeader.Controls.Add(this.btnSearch);
        this.panelHeader.Controls.Add(this.lblTitle);
        this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHeader.Location = new System.Drawing.Point(0, 0);
        this.panelHeader.Name = "panelHeader";
        this.panelHeader.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
        this.panelHeader.Size = new System.Drawing.Size(1143, 55);
        this.panelHeader.TabIndex = 27;
        // 
        // lblTitle
        // 
        this.lblTitle.BackColor = System.Drawing.Color.Transparent;
        this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
        this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.lblTitle.ForeColor = System.Drawing.Color.White;
        this.lblTitle.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.lblTitle.Location = new System.Drawing.Point(4, 5);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(531, 45);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = "快速文件搜索";
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // SearchFilePage
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.panelTop);
        this.Controls.Add(this.panelHeader);
        this.Name = "SearchFilePage";
        this.Size = new System.Drawing.Size(1143, 880);
        this.panelTop.ResumeLayout(false);
        this.panel4.ResumeLayout(false);
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.cmsForFileListView.ResumeLayout(false);
        this.panelHeader.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.Panel panel2;
    private BravaTor.FenratraControls.DoubleBufferListView lvFiles;
    private System.Windows.Forms.ColumnHeader colFileName;
    private System.Windows.Forms.ColumnHeader colFilePath;
    private System.Windows.Forms.ColumnHeader colFileSize;
    private System.Windows.Forms.ColumnHeader colModifyTime;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Button btnSelectFolder;
    private System.Windows.Forms.TextBox txtSrcDirectory;
    private System.Windows.Forms.TextBox txtSearchKey;
    private System.Windows.Forms.Button btnSearch;
    private System.Windows.Forms.FolderBrowserDialog fbdCheckDir;
    private System.Windows.Forms.CheckBox chkMatchPath;
    private System.Windows.Forms.CheckBox chkMatchCase;
    private System.Windows.Forms.RadioButton rdoAudio;
    private System.Windows.Forms.RadioButton rdoVideo;
    private System.Windows.Forms.RadioButton rdoPicture;
    private System.Windows.Forms.RadioButton rdoDoc;
    private System.Windows.Forms.RadioButton rdoAll;
    private System.Windows.Forms.RadioButton rdoProgram;
    private System.Windows.Forms.RadioButton rdoFolder;
    private System.Windows.Forms.RadioButton rdoZip;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.DateTimePicker dtpFromUpdTime;
    private System.Windows.Forms.DateTimePicker dtpToUpdTime;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckBox chkContainSub;
    private System.Windows.Forms.GroupBox groupBox3;
    private Fenratra.Winform.Com.FenratraControls.FenratraRadioGroupBox groupBox1;
    private System.Windows.Forms.ContextMenuStrip cmsForFileListView;
    private System.Windows.Forms.ToolStripMenuItem tsmiOpenFile;
    private System.Windows.Forms.ToolStripMenuItem tsmiOpenFolder;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem tsmiCopyFile;
    private System.Windows.Forms.ToolStripMenuItem tsmiCopyFileName;
    private System.Windows.Forms.ToolStripMenuItem tsmiCopyFileFullPath;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem tsmiCutFile;
    private System.Windows.Forms.ToolStripMenuItem tsmiDeleteFile;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cboFileSizeToUnit;
    private System.Windows.Forms.ComboBox cboFileSizeFromUnit;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox txtFileSizeTo;
    private System.Windows.Forms.TextBox txtFileSizeFrom;
    private System.Windows.Forms.ToolStripMenuItem tsmiCopyFileWithTree;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem tsmiSelectAll;
    private System.Windows.Forms.ToolStripMenuItem tsmiCopyFileRenameWithPath;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem tsmiImportFiles;
    private System.Windows.Forms.ToolStripMenuItem tsmiExportFiles;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem tsmiClearFiles;
    private System.Windows.Forms.RadioButton rdoEmptyFolder;
    private System.Windows.Forms.ToolStripMenuItem tsmiCopyToMultiFolder;
    private System.Windows.Forms.Panel panelHeader;
    private System.Windows.Forms.Label lblTitle;
    private System.Windows.Forms.ToolStripMenuItem tsmiImportFileListFromClipboard;
}
