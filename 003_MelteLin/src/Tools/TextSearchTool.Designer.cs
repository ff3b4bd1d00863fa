namespace MelteLin.Tools
{
    partial class TextSearchTool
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cboFileMatchType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkHeaderFooterArea = new System.Windows.Forms.CheckBox();
            this.chkShapeArea = new System.Windows.Forms.CheckBox();
            this.chkSheetNameArea = new System.Windows.Forms.CheckBox();
            this.chkCellArea = new System.Windows.Forms.CheckBox();
            this.chkCommentArea = new System.Windows.Forms.CheckBox();
            this.txtFileNamePattern = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.chkContainSubDir = new System.Windows.Forms.CheckBox();
            this.txtReplaceText = new System.Windows.Forms.TextBox();
            this.txtSearchText = new System.Windows.Forms.TextBox();
            this.txtExcelDir = new System.Windows.Forms.TextBox();
            this.btnSelectDirectory = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnMenu = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvSearchResult = new System.Windows.Forms.DataGridView();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSheetName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAreaAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetailAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fbdMain = new System.Windows.Forms.FolderBrowserDialog();
            this.cmsForTool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpenConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiClearConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSaveResult = new System.Windows.Forms.ToolStripMenuItem();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchResult)).BeginInit();
            this.cmsForTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cboFileMatchType);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.txtFileNamePattern);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.chkCaseSensitive);
            this.panel3.Controls.Add(this.chkContainSubDir);
            this.panel3.Controls.Add(this.txtReplaceText);
            this.panel3.Controls.Add(this.txtSearchText);
            this.panel3.Controls.Add(this.txtExcelDir);
            this.panel3.Controls.Add(this.btnSelectDirectory);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 44);
            this.panel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(968, 122);
            this.panel3.TabIndex = 4;
            // 
            // cboFileMatchType
            // 
            this.cboFileMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFileMatchType.FormattingEnabled = true;
            this.cboFileMatchType.Location = new System.Drawing.Point(103, 37);
            this.cboFileMatchType.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cboFileMatchType.Name = "cboFileMatchType";
            this.cboFileMatchType.Size = new System.Drawing.Size(157, 25);
            this.cboFileMatchType.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkHeaderFooterArea);
            this.groupBox1.Controls.Add(this.chkShapeArea);
            this.groupBox1.Controls.Add(this.chkSheetNameArea);
            this.groupBox1.Controls.Add(this.chkCellArea);
            this.groupBox1.Controls.Add(this.chkCommentArea);
            this.groupBox1.Location = new System.Drawing.Point(746, 36);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(218, 78);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "搜索区域";
            // 
            // chkHeaderFooterArea
            // 
            this.chkHeaderFooterArea.AutoSize = true;
            this.chkHeaderFooterArea.Checked = true;
            this.chkHeaderFooterArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHeaderFooterArea.Location = new System.Drawing.Point(112, 48);
            this.chkHeaderFooterArea.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkHeaderFooterArea.Name = "chkHeaderFooterArea";
            this.chkHeaderFooterArea.Size = new System.Drawing.Size(75, 21);
            this.chkHeaderFooterArea.TabIndex = 4;
            this.chkHeaderFooterArea.Text = "页眉页脚";
            this.chkHeaderFooterArea.UseVisualStyleBackColor = true;
            // 
            // chkShapeArea
            // 
            this.chkShapeArea.AutoSize = true;
            this.chkShapeArea.Checked = true;
            this.chkShapeArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShapeArea.Location = new System.Drawing.Point(154, 23);
            this.chkShapeArea.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkShapeArea.Name = "chkShapeArea";
            this.chkShapeArea.Size = new System.Drawing.Size(51, 21);
            this.chkShapeArea.TabIndex = 4;
            this.chkShapeArea.Text = "图形";
            this.chkShapeArea.UseVisualStyleBackColor = true;
            // 
            // chkSheetNameArea
            // 
            this.chkSheetNameArea.AutoSize = true;
            this.chkSheetNameArea.Checked = true;
            this.chkSheetNameArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSheetNameArea.Location = new System.Drawing.Point(14, 48);
            this.chkSheetNameArea.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkSheetNameArea.Name = "chkSheetNameArea";
            this.chkSheetNameArea.Size = new System.Drawing.Size(75, 21);
            this.chkSheetNameArea.TabIndex = 4;
            this.chkSheetNameArea.Text = "工作表名";
            this.chkSheetNameArea.UseVisualStyleBackColor = true;
            // 
            // chkCellArea
            // 
            this.chkCellArea.AutoSize = true;
            this.chkCellArea.Checked = true;
            this.chkCellArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCellArea.Location = new System.Drawing.Point(14, 23);
            this.chkCellArea.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkCellArea.Name = "chkCellArea";
            this.chkCellArea.Size = new System.Drawing.Size(63, 21);
            this.chkCellArea.TabIndex = 4;
            this.chkCellArea.Text = "单元格";
            this.chkCellArea.UseVisualStyleBackColor = true;
            // 
            // chkCommentArea
            // 
            this.chkCommentArea.AutoSize = true;
            this.chkCommentArea.Checked = true;
            this.chkCommentArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCommentArea.Location = new System.Drawing.Point(91, 23);
            this.chkCommentArea.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkCommentArea.Name = "chkCommentArea";
            this.chkCommentArea.Size = new System.Drawing.Size(51, 21);
            this.chkCommentArea.TabIndex = 4;
            this.chkCommentArea.Text = "批注";
            this.chkCommentArea.UseVisualStyleBackColor = true;
            // 
            // txtFileNamePattern
            // 
            this.txtFileNamePattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileNamePattern.Location = new System.Drawing.Point(266, 38);
            this.txtFileNamePattern.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtFileNamePattern.Name = "txtFileNamePattern";
            this.txtFileNamePattern.Size = new System.Drawing.Size(475, 23);
            this.txtFileNamePattern.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 90);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 26);
            this.label4.TabIndex = 5;
            this.label4.Text = "替换文字";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 63);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 26);
            this.label3.TabIndex = 5;
            this.label3.Text = "搜索文字";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 37);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 26);
            this.label2.TabIndex = 5;
            this.label2.Text = "文件名格式";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new System.Drawing.Point(645, 67);
            this.chkCaseSensitive.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(87, 21);
            this.chkCaseSensitive.TabIndex = 4;
            this.chkCaseSensitive.Text = "区分大小写";
            this.chkCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // chkContainSubDir
            // 
            this.chkContainSubDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkContainSubDir.AutoSize = true;
            this.chkContainSubDir.Checked = true;
            this.chkContainSubDir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContainSubDir.Location = new System.Drawing.Point(873, 12);
            this.chkContainSubDir.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkContainSubDir.Name = "chkContainSubDir";
            this.chkContainSubDir.Size = new System.Drawing.Size(87, 21);
            this.chkContainSubDir.TabIndex = 4;
            this.chkContainSubDir.Text = "包含子目录";
            this.chkContainSubDir.UseVisualStyleBackColor = true;
            // 
            // txtReplaceText
            // 
            this.txtReplaceText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplaceText.Location = new System.Drawing.Point(103, 92);
            this.txtReplaceText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtReplaceText.Name = "txtReplaceText";
            this.txtReplaceText.Size = new System.Drawing.Size(638, 23);
            this.txtReplaceText.TabIndex = 3;
            // 
            // txtSearchText
            // 
            this.txtSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchText.Location = new System.Drawing.Point(103, 66);
            this.txtSearchText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtSearchText.Name = "txtSearchText";
            this.txtSearchText.Size = new System.Drawing.Size(517, 23);
            this.txtSearchText.TabIndex = 3;
            // 
            // txtExcelDir
            // 
            this.txtExcelDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExcelDir.Location = new System.Drawing.Point(103, 10);
            this.txtExcelDir.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtExcelDir.Name = "txtExcelDir";
            this.txtExcelDir.Size = new System.Drawing.Size(757, 23);
            this.txtExcelDir.TabIndex = 3;
            // 
            // btnSelectDirectory
            // 
            this.btnSelectDirectory.Location = new System.Drawing.Point(3, 4);
            this.btnSelectDirectory.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSelectDirectory.Name = "btnSelectDirectory";
            this.btnSelectDirectory.Size = new System.Drawing.Size(94, 30);
            this.btnSelectDirectory.TabIndex = 2;
            this.btnSelectDirectory.Text = "文件目录";
            this.btnSelectDirectory.UseVisualStyleBackColor = true;
            this.btnSelectDirectory.Click += new System.EventHandler(this.btnSelectDirectory_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
            this.panelHeader.Controls.Add(this.btnReplace);
            this.panelHeader.Controls.Add(this.btnSearch);
            this.panelHeader.Controls.Add(this.btnMenu);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelHeader.Size = new System.Drawing.Size(968, 44);
            this.panelHeader.TabIndex = 1;
            // 
            // btnReplace
            // 
            this.btnReplace.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnReplace.Location = new System.Drawing.Point(745, 4);
            this.btnReplace.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(83, 36);
            this.btnReplace.TabIndex = 3;
            this.btnReplace.Text = "替换";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.Location = new System.Drawing.Point(828, 4);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(83, 36);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnMenu
            // 
            this.btnMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMenu.Location = new System.Drawing.Point(911, 4);
            this.btnMenu.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(54, 36);
            this.btnMenu.TabIndex = 2;
            this.btnMenu.Text = "菜单";
            this.btnMenu.UseVisualStyleBackColor = true;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(610, 36);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "从一批Excel文件中搜索指定文字内容";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgvSearchResult
            // 
            this.dgvSearchResult.AllowUserToAddRows = false;
            this.dgvSearchResult.AllowUserToDeleteRows = false;
            this.dgvSearchResult.AllowUserToResizeRows = false;
            this.dgvSearchResult.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearchResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFileName,
            this.colSheetName,
            this.colAreaAddr,
            this.colDetailAddr,
            this.colContent});
            this.dgvSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearchResult.Location = new System.Drawing.Point(0, 166);
            this.dgvSearchResult.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dgvSearchResult.Name = "dgvSearchResult";
            this.dgvSearchResult.ReadOnly = true;
            this.dgvSearchResult.RowHeadersWidth = 25;
            this.dgvSearchResult.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSearchResult.RowTemplate.Height = 29;
            this.dgvSearchResult.Size = new System.Drawing.Size(968, 388);
            this.dgvSearchResult.TabIndex = 5;
            this.dgvSearchResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSearchResult_CellDoubleClick);
            // 
            // colFileName
            // 
            this.colFileName.DataPropertyName = "WorkBook";
            this.colFileName.HeaderText = "文件名";
            this.colFileName.MinimumWidth = 6;
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.Width = 125;
            // 
            // colSheetName
            // 
            this.colSheetName.DataPropertyName = "SheetName";
            this.colSheetName.HeaderText = "工作表";
            this.colSheetName.MinimumWidth = 6;
            this.colSheetName.Name = "colSheetName";
            this.colSheetName.ReadOnly = true;
            this.colSheetName.Width = 125;
            // 
            // colAreaAddr
            // 
            this.colAreaAddr.DataPropertyName = "DisplayMatchArea";
            this.colAreaAddr.HeaderText = "区域";
            this.colAreaAddr.MinimumWidth = 6;
            this.colAreaAddr.Name = "colAreaAddr";
            this.colAreaAddr.ReadOnly = true;
            this.colAreaAddr.Width = 125;
            // 
            // colDetailAddr
            // 
            this.colDetailAddr.DataPropertyName = "Address";
            this.colDetailAddr.HeaderText = "详细位置";
            this.colDetailAddr.MinimumWidth = 6;
            this.colDetailAddr.Name = "colDetailAddr";
            this.colDetailAddr.ReadOnly = true;
            this.colDetailAddr.Width = 125;
            // 
            // colContent
            // 
            this.colContent.DataPropertyName = "FullText";
            this.colContent.HeaderText = "内容";
            this.colContent.MinimumWidth = 6;
            this.colContent.Name = "colContent";
            this.colContent.ReadOnly = true;
            this.colContent.Width = 300;
            // 
            // cmsForTool
            // 
            this.cmsForTool.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsForTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenConfig,
            this.tsmiSaveConfig,
            this.toolStripSeparator1,
            this.tsmiClearConfig,
            this.toolStripSeparator2,
            this.tsmiSaveResult});
            this.cmsForTool.Name = "cmsForTool";
            this.cmsForTool.Size = new System.Drawing.Size(149, 104);
            // 
            // tsmiOpenConfig
            // 
            this.tsmiOpenConfig.Name = "tsmiOpenConfig";
            this.tsmiOpenConfig.Size = new System.Drawing.Size(148, 22);
            this.tsmiOpenConfig.Text = "打开设置";
            this.tsmiOpenConfig.Click += new System.EventHandler(this.tsmiOpenConfig_Click);
            // 
            // tsmiSaveConfig
            // 
            this.tsmiSaveConfig.Name = "tsmiSaveConfig";
            this.tsmiSaveConfig.Size = new System.Drawing.Size(148, 22);
            this.tsmiSaveConfig.Text = "保存设置";
            this.tsmiSaveConfig.Click += new System.EventHandler(this.tsmiSaveConfig_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiClearConfig
            // 
            this.tsmiClearConfig.Name = "tsmiClearConfig";
            this.tsmiClearConfig.Size = new System.Drawing.Size(148, 22);
            this.tsmiClearConfig.Text = "清空设置";
            this.tsmiClearConfig.Click += new System.EventHandler(this.tsmiClearConfig_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmiSaveResult
            // 
            this.tsmiSaveResult.Name = "tsmiSaveResult";
            this.tsmiSaveResult.Size = new System.Drawing.Size(148, 22);
            this.tsmiSaveResult.Text = "保存搜索结果";
            this.tsmiSaveResult.Click += new System.EventHandler(this.tsmiSaveResult_Click);
            // 
            // TextSearchTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvSearchResult);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelHeader);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "TextSearchTool";
            this.Size = new System.Drawing.Size(968, 554);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchResult)).EndInit();
            this.cmsForTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtFileNamePattern;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkContainSubDir;
        private System.Windows.Forms.TextBox txtExcelDir;
        private System.Windows.Forms.Button btnSelectDirectory;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnMenu;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dgvSearchResult;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSearchText;
        private System.Windows.Forms.CheckBox chkCommentArea;
        private System.Windows.Forms.CheckBox chkHeaderFooterArea;
        private System.Windows.Forms.CheckBox chkSheetNameArea;
        private System.Windows.Forms.CheckBox chkCellArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSheetName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAreaAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDetailAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContent;
        private System.Windows.Forms.CheckBox chkShapeArea;
        private System.Windows.Forms.CheckBox chkCaseSensitive;
        private System.Windows.Forms.FolderBrowserDialog fbdMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtReplaceText;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.ContextMenuStrip cmsForTool;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearConfig;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveResult;
        private System.Windows.Forms.ComboBox cboFileMatchType;
    }
}
