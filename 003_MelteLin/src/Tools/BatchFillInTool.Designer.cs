namespace MelteLin.Tools
{
    partial class BatchFillInTool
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            panel3 = new Panel();
            nudListFileRowNoStep = new NumericUpDown();
            nudListFileStartRowNo = new NumericUpDown();
            label7 = new Label();
            txtDetailFileTemplate = new TextBox();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            txtListFileSheet = new TextBox();
            txtSaveToFileName = new TextBox();
            txtSaveToDirectory = new TextBox();
            txtListFile = new TextBox();
            btnSaveToDir = new Button();
            btnSelectTemplateFile = new Button();
            btnSelectListFile = new Button();
            panelHeader = new Panel();
            btnBatchFillInForms = new Button();
            btnMenu = new Button();
            lblTitle = new Label();
            splitContainer1 = new SplitContainer();
            dgvFillInFormConfig = new DataGridView();
            colColumn = new DataGridViewTextBoxColumn();
            colVarName = new DataGridViewTextBoxColumn();
            panel1 = new Panel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btnDelOption = new Button();
            btnAddOption = new Button();
            label2 = new Label();
            rtbLog = new RichTextBox();
            panel2 = new Panel();
            label3 = new Label();
            cmsForTool = new ContextMenuStrip(components);
            tsmiOpenConfig = new ToolStripMenuItem();
            tsmiSaveConfig = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmiClearConfig = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudListFileRowNoStep).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudListFileStartRowNo).BeginInit();
            panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvFillInFormConfig).BeginInit();
            panel1.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            cmsForTool.SuspendLayout();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.Controls.Add(nudListFileRowNoStep);
            panel3.Controls.Add(nudListFileStartRowNo);
            panel3.Controls.Add(label7);
            panel3.Controls.Add(txtDetailFileTemplate);
            panel3.Controls.Add(label6);
            panel3.Controls.Add(label5);
            panel3.Controls.Add(label4);
            panel3.Controls.Add(txtListFileSheet);
            panel3.Controls.Add(txtSaveToFileName);
            panel3.Controls.Add(txtSaveToDirectory);
            panel3.Controls.Add(txtListFile);
            panel3.Controls.Add(btnSaveToDir);
            panel3.Controls.Add(btnSelectTemplateFile);
            panel3.Controls.Add(btnSelectListFile);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(0, 44);
            panel3.Margin = new Padding(2, 2, 2, 2);
            panel3.Name = "panel3";
            panel3.Size = new Size(952, 122);
            panel3.TabIndex = 5;
            // 
            // nudListFileRowNoStep
            // 
            nudListFileRowNoStep.Location = new Point(380, 38);
            nudListFileRowNoStep.Margin = new Padding(2, 2, 2, 2);
            nudListFileRowNoStep.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            nudListFileRowNoStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudListFileRowNoStep.Name = "nudListFileRowNoStep";
            nudListFileRowNoStep.Size = new Size(89, 23);
            nudListFileRowNoStep.TabIndex = 7;
            nudListFileRowNoStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudListFileStartRowNo
            // 
            nudListFileStartRowNo.Location = new Point(185, 38);
            nudListFileStartRowNo.Margin = new Padding(2, 2, 2, 2);
            nudListFileStartRowNo.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            nudListFileStartRowNo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudListFileStartRowNo.Name = "nudListFileStartRowNo";
            nudListFileStartRowNo.Size = new Size(86, 23);
            nudListFileStartRowNo.TabIndex = 7;
            nudListFileStartRowNo.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label7
            // 
            label7.Location = new Point(275, 37);
            label7.Margin = new Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new Size(90, 26);
            label7.TabIndex = 5;
            label7.Text = "递增行数";
            label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtDetailFileTemplate
            // 
            txtDetailFileTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDetailFileTemplate.Location = new Point(114, 65);
            txtDetailFileTemplate.Margin = new Padding(2, 2, 2, 2);
            txtDetailFileTemplate.Name = "txtDetailFileTemplate";
            txtDetailFileTemplate.Size = new Size(836, 23);
            txtDetailFileTemplate.TabIndex = 6;
            // 
            // label6
            // 
            label6.Location = new Point(114, 36);
            label6.Margin = new Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new Size(65, 26);
            label6.TabIndex = 5;
            label6.Text = "起始行";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label5.Location = new Point(607, 6);
            label5.Margin = new Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new Size(59, 26);
            label5.TabIndex = 5;
            label5.Text = "工作表";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label4.Location = new Point(568, 90);
            label4.Margin = new Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new Size(93, 26);
            label4.TabIndex = 5;
            label4.Text = "保存文件名";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtListFileSheet
            // 
            txtListFileSheet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtListFileSheet.Location = new Point(671, 6);
            txtListFileSheet.Margin = new Padding(2, 2, 2, 2);
            txtListFileSheet.Name = "txtListFileSheet";
            txtListFileSheet.Size = new Size(278, 23);
            txtListFileSheet.TabIndex = 3;
            // 
            // txtSaveToFileName
            // 
            txtSaveToFileName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtSaveToFileName.Location = new Point(665, 93);
            txtSaveToFileName.Margin = new Padding(2, 2, 2, 2);
            txtSaveToFileName.Name = "txtSaveToFileName";
            txtSaveToFileName.Size = new Size(284, 23);
            txtSaveToFileName.TabIndex = 3;
            // 
            // txtSaveToDirectory
            // 
            txtSaveToDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSaveToDirectory.Location = new Point(114, 93);
            txtSaveToDirectory.Margin = new Padding(2, 2, 2, 2);
            txtSaveToDirectory.Name = "txtSaveToDirectory";
            txtSaveToDirectory.Size = new Size(449, 23);
            txtSaveToDirectory.TabIndex = 3;
            // 
            // txtListFile
            // 
            txtListFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtListFile.Location = new Point(114, 7);
            txtListFile.Margin = new Padding(2, 2, 2, 2);
            txtListFile.Name = "txtListFile";
            txtListFile.Size = new Size(488, 23);
            txtListFile.TabIndex = 3;
            // 
            // btnSaveToDir
            // 
            btnSaveToDir.Location = new Point(3, 90);
            btnSaveToDir.Margin = new Padding(2, 2, 2, 2);
            btnSaveToDir.Name = "btnSaveToDir";
            btnSaveToDir.Size = new Size(106, 30);
            btnSaveToDir.TabIndex = 2;
            btnSaveToDir.Text = "保存目录";
            btnSaveToDir.UseVisualStyleBackColor = true;
            btnSaveToDir.Click += btnSaveToDir_Click;
            // 
            // btnSelectTemplateFile
            // 
            btnSelectTemplateFile.Location = new Point(3, 59);
            btnSelectTemplateFile.Margin = new Padding(2, 2, 2, 2);
            btnSelectTemplateFile.Name = "btnSelectTemplateFile";
            btnSelectTemplateFile.Size = new Size(106, 30);
            btnSelectTemplateFile.TabIndex = 2;
            btnSelectTemplateFile.Text = "表单模板";
            btnSelectTemplateFile.UseVisualStyleBackColor = true;
            btnSelectTemplateFile.Click += btnSelectTemplateFile_Click;
            // 
            // btnSelectListFile
            // 
            btnSelectListFile.Location = new Point(3, 2);
            btnSelectListFile.Margin = new Padding(2, 2, 2, 2);
            btnSelectListFile.Name = "btnSelectListFile";
            btnSelectListFile.Size = new Size(106, 30);
            btnSelectListFile.TabIndex = 2;
            btnSelectListFile.Text = "一览文件";
            btnSelectListFile.UseVisualStyleBackColor = true;
            btnSelectListFile.Click += btnSelectListFile_Click;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = SystemColors.HotTrack;
            panelHeader.Controls.Add(btnBatchFillInForms);
            panelHeader.Controls.Add(btnMenu);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new Point(0, 0);
            panelHeader.Margin = new Padding(2, 2, 2, 2);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new Padding(3, 4, 3, 4);
            panelHeader.Size = new Size(952, 44);
            panelHeader.TabIndex = 1;
            // 
            // btnBatchFillInForms
            // 
            btnBatchFillInForms.Dock = DockStyle.Right;
            btnBatchFillInForms.Location = new Point(787, 4);
            btnBatchFillInForms.Margin = new Padding(2, 2, 2, 2);
            btnBatchFillInForms.Name = "btnBatchFillInForms";
            btnBatchFillInForms.Size = new Size(108, 36);
            btnBatchFillInForms.TabIndex = 1;
            btnBatchFillInForms.Text = "开始填表";
            btnBatchFillInForms.UseVisualStyleBackColor = true;
            btnBatchFillInForms.Click += btnBatchFillInForms_Click;
            // 
            // btnMenu
            // 
            btnMenu.Dock = DockStyle.Right;
            btnMenu.Location = new Point(895, 4);
            btnMenu.Margin = new Padding(2, 2, 2, 2);
            btnMenu.Name = "btnMenu";
            btnMenu.Size = new Size(54, 36);
            btnMenu.TabIndex = 2;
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
            lblTitle.Size = new Size(610, 36);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "根据一览数据批量创建各条数据的详细表单(使用模板)";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new Point(0, 166);
            splitContainer1.Margin = new Padding(2, 2, 2, 2);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(dgvFillInFormConfig);
            splitContainer1.Panel1.Controls.Add(panel1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(rtbLog);
            splitContainer1.Panel2.Controls.Add(panel2);
            splitContainer1.Size = new Size(952, 422);
            splitContainer1.SplitterDistance = 539;
            splitContainer1.SplitterWidth = 3;
            splitContainer1.TabIndex = 6;
            // 
            // dgvFillInFormConfig
            // 
            dgvFillInFormConfig.AllowUserToAddRows = false;
            dgvFillInFormConfig.AllowUserToDeleteRows = false;
            dgvFillInFormConfig.AllowUserToResizeRows = false;
            dgvFillInFormConfig.BackgroundColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvFillInFormConfig.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvFillInFormConfig.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvFillInFormConfig.Columns.AddRange(new DataGridViewColumn[] { colColumn, colVarName });
            dgvFillInFormConfig.Dock = DockStyle.Fill;
            dgvFillInFormConfig.Location = new Point(0, 26);
            dgvFillInFormConfig.Margin = new Padding(2, 2, 2, 2);
            dgvFillInFormConfig.Name = "dgvFillInFormConfig";
            dgvFillInFormConfig.RowHeadersWidth = 25;
            dgvFillInFormConfig.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvFillInFormConfig.RowTemplate.Height = 29;
            dgvFillInFormConfig.Size = new Size(539, 396);
            dgvFillInFormConfig.TabIndex = 1;
            // 
            // colColumn
            // 
            colColumn.HeaderText = "一览文件的列或计算式";
            colColumn.MinimumWidth = 100;
            colColumn.Name = "colColumn";
            colColumn.Width = 250;
            // 
            // colVarName
            // 
            colVarName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colVarName.HeaderText = "项目名 模板中的输出位置：{项目名}";
            colVarName.MinimumWidth = 6;
            colVarName.Name = "colVarName";
            // 
            // panel1
            // 
            panel1.Controls.Add(flowLayoutPanel1);
            panel1.Controls.Add(label2);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(2, 2, 2, 2);
            panel1.Name = "panel1";
            panel1.Size = new Size(539, 26);
            panel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(btnDelOption);
            flowLayoutPanel1.Controls.Add(btnAddOption);
            flowLayoutPanel1.Dock = DockStyle.Right;
            flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new Point(334, 0);
            flowLayoutPanel1.Margin = new Padding(2, 2, 2, 2);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(205, 26);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // btnDelOption
            // 
            btnDelOption.Image = Properties.Resources.delete_icon_icons_com_74434;
            btnDelOption.Location = new Point(177, 2);
            btnDelOption.Margin = new Padding(2, 2, 2, 2);
            btnDelOption.Name = "btnDelOption";
            btnDelOption.Size = new Size(26, 24);
            btnDelOption.TabIndex = 3;
            btnDelOption.UseVisualStyleBackColor = true;
            btnDelOption.Click += btnDelOption_Click;
            // 
            // btnAddOption
            // 
            btnAddOption.Image = Properties.Resources.add_icon_icons_com_74429;
            btnAddOption.Location = new Point(147, 2);
            btnAddOption.Margin = new Padding(2, 2, 2, 2);
            btnAddOption.Name = "btnAddOption";
            btnAddOption.Size = new Size(26, 24);
            btnAddOption.TabIndex = 1;
            btnAddOption.UseVisualStyleBackColor = true;
            btnAddOption.Click += btnAddOption_Click;
            // 
            // label2
            // 
            label2.Dock = DockStyle.Left;
            label2.Location = new Point(0, 0);
            label2.Margin = new Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new Size(164, 26);
            label2.TabIndex = 0;
            label2.Text = "批量填表配置";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // rtbLog
            // 
            rtbLog.Dock = DockStyle.Fill;
            rtbLog.Location = new Point(0, 26);
            rtbLog.Margin = new Padding(2, 2, 2, 2);
            rtbLog.Name = "rtbLog";
            rtbLog.ReadOnly = true;
            rtbLog.Size = new Size(410, 396);
            rtbLog.TabIndex = 2;
            rtbLog.Text = "";
            // 
            // panel2
            // 
            panel2.Controls.Add(label3);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(2, 2, 2, 2);
            panel2.Name = "panel2";
            panel2.Size = new Size(410, 26);
            panel2.TabIndex = 1;
            // 
            // label3
            // 
            label3.Dock = DockStyle.Left;
            label3.Location = new Point(0, 0);
            label3.Margin = new Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new Size(164, 26);
            label3.TabIndex = 1;
            label3.Text = "批量填表日志信息";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmsForTool
            // 
            cmsForTool.ImageScalingSize = new Size(20, 20);
            cmsForTool.Items.AddRange(new ToolStripItem[] { tsmiOpenConfig, tsmiSaveConfig, toolStripSeparator1, tsmiClearConfig, toolStripSeparator2 });
            cmsForTool.Name = "cmsForTool";
            cmsForTool.Size = new Size(125, 82);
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
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(121, 6);
            // 
            // BatchFillInTool
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.Snow;
            Controls.Add(splitContainer1);
            Controls.Add(panel3);
            Controls.Add(panelHeader);
            Margin = new Padding(2, 2, 2, 2);
            Name = "BatchFillInTool";
            Size = new Size(952, 588);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudListFileRowNoStep).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudListFileStartRowNo).EndInit();
            panelHeader.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvFillInFormConfig).EndInit();
            panel1.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            cmsForTool.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel panel3;
        private TextBox txtDetailFileTemplate;
        private TextBox txtSaveToDirectory;
        private TextBox txtListFile;
        private Button btnSelectListFile;
        private Panel panelHeader;
        private Button btnBatchFillInForms;
        private Button btnMenu;
        private Label lblTitle;
        private Label label4;
        private TextBox txtSaveToFileName;
        private SplitContainer splitContainer1;
        private DataGridView dgvFillInFormConfig;
        private Panel panel1;
        private RichTextBox rtbLog;
        private Panel panel2;
        private Label label5;
        private TextBox txtListFileSheet;
        private Label label6;
        private NumericUpDown nudListFileStartRowNo;
        private Button btnSaveToDir;
        private Button btnSelectTemplateFile;
        private Label label2;
        private Label label3;
        private ContextMenuStrip cmsForTool;
        private ToolStripMenuItem tsmiOpenConfig;
        private ToolStripMenuItem tsmiSaveConfig;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmiClearConfig;
        private ToolStripSeparator toolStripSeparator2;
        private NumericUpDown nudListFileRowNoStep;
        private Label label7;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnDelOption;
        private Button btnAddOption;
        private DataGridViewTextBoxColumn colColumn;
        private DataGridViewTextBoxColumn colVarName;
    }
}
