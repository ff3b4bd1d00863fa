namespace MelteLin.Tools {
    partial class ExecExtensionScriptTool {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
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
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            panel3 = new Panel();
            cboFileMatchType = new ComboBox();
            txtFileNamePattern = new TextBox();
            label2 = new Label();
            chkContainSubDir = new CheckBox();
            txtExcelDir = new TextBox();
            btnSelectDirectory = new Button();
            panelHeader = new Panel();
            btnExecute = new Button();
            btnMenu = new Button();
            lblTitle = new Label();
            splitContainer1 = new SplitContainer();
            dgvScriptFile = new DataGridView();
            colScriptFile = new DataGridViewTextBoxColumn();
            colScriptFileName = new DataGridViewTextBoxColumn();
            colScriptArgs = new DataGridViewTextBoxColumn();
            colUpdateDateTime = new DataGridViewTextBoxColumn();
            panel1 = new Panel();
            label3 = new Label();
            rtbLog = new RichTextBox();
            panel2 = new Panel();
            label4 = new Label();
            cmsForTool = new ContextMenuStrip(components);
            tsmiOpenConfig = new ToolStripMenuItem();
            tsmiSaveConfig = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiClearConfig = new ToolStripMenuItem();
            panel3.SuspendLayout();
            panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvScriptFile).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            cmsForTool.SuspendLayout();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.Controls.Add(cboFileMatchType);
            panel3.Controls.Add(txtFileNamePattern);
            panel3.Controls.Add(label2);
            panel3.Controls.Add(chkContainSubDir);
            panel3.Controls.Add(txtExcelDir);
            panel3.Controls.Add(btnSelectDirectory);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 44);
            panel3.Margin = new Padding(2);
            panel3.Name = "panel3";
            panel3.Size = new Size(1101, 64);
            panel3.TabIndex = 2;
            // 
            // cboFileMatchType
            // 
            cboFileMatchType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboFileMatchType.FormattingEnabled = true;
            cboFileMatchType.Location = new Point(102, 38);
            cboFileMatchType.Margin = new Padding(2);
            cboFileMatchType.Name = "cboFileMatchType";
            cboFileMatchType.Size = new Size(157, 25);
            cboFileMatchType.TabIndex = 11;
            // 
            // txtFileNamePattern
            // 
            txtFileNamePattern.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtFileNamePattern.Location = new Point(264, 37);
            txtFileNamePattern.Margin = new Padding(2);
            txtFileNamePattern.Name = "txtFileNamePattern";
            txtFileNamePattern.Size = new Size(478, 23);
            txtFileNamePattern.TabIndex = 6;
            // 
            // label2
            // 
            label2.Location = new Point(3, 36);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(93, 26);
            label2.TabIndex = 5;
            label2.Text = "文件名格式";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // chkContainSubDir
            // 
            chkContainSubDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkContainSubDir.AutoSize = true;
            chkContainSubDir.Checked = true;
            chkContainSubDir.CheckState = CheckState.Checked;
            chkContainSubDir.Location = new Point(760, 39);
            chkContainSubDir.Margin = new Padding(2);
            chkContainSubDir.Name = "chkContainSubDir";
            chkContainSubDir.Size = new Size(87, 21);
            chkContainSubDir.TabIndex = 4;
            chkContainSubDir.Text = "包含子目录";
            chkContainSubDir.UseVisualStyleBackColor = true;
            // 
            // txtExcelDir
            // 
            txtExcelDir.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtExcelDir.Location = new Point(102, 9);
            txtExcelDir.Margin = new Padding(2);
            txtExcelDir.Name = "txtExcelDir";
            txtExcelDir.Size = new Size(996, 23);
            txtExcelDir.TabIndex = 3;
            // 
            // btnSelectDirectory
            // 
            btnSelectDirectory.Location = new Point(3, 4);
            btnSelectDirectory.Margin = new Padding(2);
            btnSelectDirectory.Name = "btnSelectDirectory";
            btnSelectDirectory.Size = new Size(93, 30);
            btnSelectDirectory.TabIndex = 2;
            btnSelectDirectory.Text = "文件目录";
            btnSelectDirectory.UseVisualStyleBackColor = true;
            btnSelectDirectory.Click += btnSelectDirectory_Click;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = SystemColors.HotTrack;
            panelHeader.Controls.Add(btnExecute);
            panelHeader.Controls.Add(btnMenu);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Margin = new Padding(2);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new Padding(3, 4, 3, 4);
            panelHeader.Size = new Size(1101, 44);
            panelHeader.TabIndex = 1;
            // 
            // btnExecute
            // 
            btnExecute.Dock = DockStyle.Right;
            btnExecute.Location = new Point(961, 4);
            btnExecute.Margin = new Padding(2);
            btnExecute.Name = "btnExecute";
            btnExecute.Size = new Size(83, 36);
            btnExecute.TabIndex = 1;
            btnExecute.Text = "实行";
            btnExecute.UseVisualStyleBackColor = true;
            btnExecute.Click += btnExecute_Click;
            // 
            // btnMenu
            // 
            btnMenu.Dock = DockStyle.Right;
            btnMenu.Location = new Point(1044, 4);
            btnMenu.Margin = new Padding(2);
            btnMenu.Name = "btnMenu";
            btnMenu.Size = new Size(54, 36);
            btnMenu.TabIndex = 3;
            btnMenu.Text = "菜单";
            btnMenu.UseVisualStyleBackColor = true;
            btnMenu.Click += btnMenu_Click;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point);
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(3, 4);
            lblTitle.Margin = new Padding(2, 0, 2, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(413, 36);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "批量执行扩展脚本";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 108);
            splitContainer1.Margin = new Padding(2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(dgvScriptFile);
            splitContainer1.Panel1.Controls.Add(panel1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(rtbLog);
            splitContainer1.Panel2.Controls.Add(panel2);
            splitContainer1.Size = new Size(1101, 466);
            splitContainer1.SplitterDistance = 623;
            splitContainer1.SplitterWidth = 3;
            splitContainer1.TabIndex = 3;
            // 
            // dgvScriptFile
            // 
            dgvScriptFile.AllowUserToAddRows = false;
            dgvScriptFile.AllowUserToDeleteRows = false;
            dgvScriptFile.AllowUserToResizeRows = false;
            dgvScriptFile.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvScriptFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvScriptFile.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvScriptFile.Columns.AddRange(new DataGridViewColumn[] { colScriptFile, colScriptFileName, colScriptArgs, colUpdateDateTime });
            dgvScriptFile.Dock = DockStyle.Fill;
            dgvScriptFile.Location = new Point(0, 24);
            dgvScriptFile.Margin = new Padding(2);
            dgvScriptFile.Name = "dgvScriptFile";
            dgvScriptFile.ReadOnly = true;
            dgvScriptFile.RowHeadersWidth = 25;
            dgvScriptFile.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvScriptFile.RowTemplate.Height = 29;
            dgvScriptFile.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvScriptFile.Size = new Size(623, 442);
            dgvScriptFile.TabIndex = 1;
            // 
            // colScriptFile
            // 
            colScriptFile.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colScriptFile.HeaderText = "脚本文件";
            colScriptFile.MinimumWidth = 6;
            colScriptFile.Name = "colScriptFile";
            colScriptFile.ReadOnly = true;
            colScriptFile.Visible = false;
            // 
            // colScriptFileName
            // 
            colScriptFileName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colScriptFileName.HeaderText = "脚本文件名";
            colScriptFileName.MinimumWidth = 6;
            colScriptFileName.Name = "colScriptFileName";
            colScriptFileName.ReadOnly = true;
            // 
            // colScriptArgs
            // 
            colScriptArgs.HeaderText = "脚本参数";
            colScriptArgs.MinimumWidth = 6;
            colScriptArgs.Name = "colScriptArgs";
            colScriptArgs.ReadOnly = true;
            colScriptArgs.Width = 125;
            // 
            // colUpdateDateTime
            // 
            colUpdateDateTime.HeaderText = "修改时间";
            colUpdateDateTime.MinimumWidth = 6;
            colUpdateDateTime.Name = "colUpdateDateTime";
            colUpdateDateTime.ReadOnly = true;
            colUpdateDateTime.Width = 200;
            // 
            // panel1
            // 
            panel1.Controls.Add(label3);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new Size(623, 24);
            panel1.TabIndex = 0;
            // 
            // label3
            // 
            label3.Dock = DockStyle.Left;
            label3.Location = new Point(0, 0);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(171, 24);
            label3.TabIndex = 5;
            label3.Text = "选择执行脚本";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rtbLog
            // 
            rtbLog.Dock = DockStyle.Fill;
            rtbLog.Location = new Point(0, 24);
            rtbLog.Margin = new Padding(2);
            rtbLog.Name = "rtbLog";
            rtbLog.ReadOnly = true;
            rtbLog.Size = new Size(475, 442);
            rtbLog.TabIndex = 2;
            rtbLog.Text = "";
            // 
            // panel2
            // 
            panel2.Controls.Add(label4);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(2);
            panel2.Name = "panel2";
            panel2.Size = new Size(475, 24);
            panel2.TabIndex = 1;
            // 
            // label4
            // 
            label4.Dock = DockStyle.Left;
            label4.Location = new Point(0, 0);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(171, 24);
            label4.TabIndex = 4;
            label4.Text = "脚本执行日志信息";
            label4.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmsForTool
            // 
            cmsForTool.ImageScalingSize = new Size(20, 20);
            cmsForTool.Items.AddRange(new ToolStripItem[] { tsmiOpenConfig, tsmiSaveConfig, toolStripSeparator1, tsmiClearConfig });
            cmsForTool.Name = "cmsForTool";
            cmsForTool.Size = new Size(125, 76);
            // 
            // tsmiOpenConfig
            // 
            tsmiOpenConfig.Name = "tsmiOpenConfig";
            tsmiOpenConfig.Size = new Size(124, 22);
            tsmiOpenConfig.Text = "打开设置";
            tsmiOpenConfig.Click += tsmiOpenConfig_Click;
            // 
            // tsmiSaveConfig
            // 
            tsmiSaveConfig.Name = "tsmiSaveConfig";
            tsmiSaveConfig.Size = new Size(124, 22);
            tsmiSaveConfig.Text = "保存设置";
            tsmiSaveConfig.Click += tsmiSaveConfig_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(121, 6);
            // 
            // tsmiClearConfig
            // 
            tsmiClearConfig.Name = "tsmiClearConfig";
            tsmiClearConfig.Size = new Size(124, 22);
            tsmiClearConfig.Text = "清空设置";
            tsmiClearConfig.Click += tsmiClearConfig_Click;
            // 
            // ExecExtensionScriptTool
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(splitContainer1);
            Controls.Add(panel3);
            Controls.Add(panelHeader);
            Margin = new Padding(2);
            Name = "ExecExtensionScriptTool";
            Size = new Size(1101, 574);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            panelHeader.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvScriptFile).EndInit();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            cmsForTool.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private Panel panel3;
        private TextBox txtFileNamePattern;
        private Label label2;
        private CheckBox chkContainSubDir;
        private TextBox txtExcelDir;
        private Button btnSelectDirectory;
        private Panel panelHeader;
        private Button btnExecute;
        private Button btnMenu;
        private Label lblTitle;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private RichTextBox rtbLog;
        private Panel panel2;
        private DataGridView dgvScriptFile;
        private DataGridViewTextBoxColumn colScriptFile;
        private DataGridViewTextBoxColumn colScriptFileName;
        private DataGridViewTextBoxColumn colScriptArgs;
        private DataGridViewTextBoxColumn colUpdateDateTime;
        private ContextMenuStrip cmsForTool;
        private ToolStripMenuItem tsmiOpenConfig;
        private ToolStripMenuItem tsmiSaveConfig;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiClearConfig;
        private Label label4;
        private Label label3;
        private ComboBox cboFileMatchType;
    }
}
