namespace MelteLin.Tools
{
	partial class DataCollectTool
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
			txtFileNamePattern = new TextBox();
			chkContainSubDir = new CheckBox();
			txtExcelDir = new TextBox();
			btnSelectDirectory = new Button();
			btnCollect = new Button();
			lblTitle = new Label();
			label2 = new Label();
			panelHeader = new Panel();
			btnMenu = new Button();
			splitContainer1 = new SplitContainer();
			dgvDataCollectConfig = new DataGridView();
			panel1 = new Panel();
			flowLayoutPanel1 = new FlowLayoutPanel();
			btnDelOption = new Button();
			btnAddOption = new Button();
			label4 = new Label();
			dgvData = new DataGridView();
			panel2 = new Panel();
			label3 = new Label();
			panel3 = new Panel();
			cboFileMatchType = new ComboBox();
			cmsForTool = new ContextMenuStrip(components);
			tsmiOpenConfig = new ToolStripMenuItem();
			tsmiSaveConfig = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			tsmiClearConfig = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			tsmiSaveResult = new ToolStripMenuItem();
			colSheetName = new DataGridViewTextBoxColumn();
			colCell = new DataGridViewTextBoxColumn();
			colColumnTitle = new DataGridViewTextBoxColumn();
			panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvDataCollectConfig).BeginInit();
			panel1.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgvData).BeginInit();
			panel2.SuspendLayout();
			panel3.SuspendLayout();
			cmsForTool.SuspendLayout();
			SuspendLayout();
			// 
			// txtFileNamePattern
			// 
			txtFileNamePattern.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtFileNamePattern.Location = new Point(317, 36);
			txtFileNamePattern.Margin = new Padding(2);
			txtFileNamePattern.Name = "txtFileNamePattern";
			txtFileNamePattern.Size = new Size(626, 23);
			txtFileNamePattern.TabIndex = 6;
			// 
			// chkContainSubDir
			// 
			chkContainSubDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			chkContainSubDir.AutoSize = true;
			chkContainSubDir.Checked = true;
			chkContainSubDir.CheckState = CheckState.Checked;
			chkContainSubDir.Location = new Point(855, 8);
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
			txtExcelDir.Location = new Point(153, 8);
			txtExcelDir.Margin = new Padding(2);
			txtExcelDir.Name = "txtExcelDir";
			txtExcelDir.Size = new Size(677, 23);
			txtExcelDir.TabIndex = 3;
			// 
			// btnSelectDirectory
			// 
			btnSelectDirectory.Location = new Point(3, 3);
			btnSelectDirectory.Margin = new Padding(2);
			btnSelectDirectory.Name = "btnSelectDirectory";
			btnSelectDirectory.Size = new Size(142, 30);
			btnSelectDirectory.TabIndex = 2;
			btnSelectDirectory.Text = "归集源文件目录";
			btnSelectDirectory.UseVisualStyleBackColor = true;
			btnSelectDirectory.Click += btnSelectDirectory_Click;
			// 
			// btnCollect
			// 
			btnCollect.Dock = DockStyle.Right;
			btnCollect.Location = new Point(777, 4);
			btnCollect.Margin = new Padding(2);
			btnCollect.Name = "btnCollect";
			btnCollect.Size = new Size(112, 36);
			btnCollect.TabIndex = 1;
			btnCollect.Text = "开始归集";
			btnCollect.UseVisualStyleBackColor = true;
			btnCollect.Click += btnCollect_Click;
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
			lblTitle.Size = new Size(505, 36);
			lblTitle.TabIndex = 0;
			lblTitle.Text = "批量归集一批Excel文件指定位置数据到一览中";
			lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			label2.Location = new Point(3, 35);
			label2.Margin = new Padding(2, 0, 2, 0);
			label2.Name = "label2";
			label2.Size = new Size(142, 26);
			label2.TabIndex = 5;
			label2.Text = "归集源文件名格式";
			label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// panelHeader
			// 
			panelHeader.BackColor = SystemColors.HotTrack;
			panelHeader.Controls.Add(btnCollect);
			panelHeader.Controls.Add(btnMenu);
			panelHeader.Controls.Add(lblTitle);
			panelHeader.Dock = DockStyle.Top;
			panelHeader.Location = new Point(0, 0);
			panelHeader.Margin = new Padding(2);
			panelHeader.Name = "panelHeader";
			panelHeader.Padding = new Padding(3, 4, 3, 4);
			panelHeader.Size = new Size(946, 44);
			panelHeader.TabIndex = 1;
			// 
			// btnMenu
			// 
			btnMenu.Dock = DockStyle.Right;
			btnMenu.Location = new Point(889, 4);
			btnMenu.Margin = new Padding(2);
			btnMenu.Name = "btnMenu";
			btnMenu.Size = new Size(54, 36);
			btnMenu.TabIndex = 2;
			btnMenu.Text = "菜单";
			btnMenu.UseVisualStyleBackColor = true;
			btnMenu.Click += btnMenu_Click;
			// 
			// splitContainer1
			// 
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.Location = new Point(0, 110);
			splitContainer1.Margin = new Padding(2);
			splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			splitContainer1.Panel1.Controls.Add(dgvDataCollectConfig);
			splitContainer1.Panel1.Controls.Add(panel1);
			// 
			// splitContainer1.Panel2
			// 
			splitContainer1.Panel2.Controls.Add(dgvData);
			splitContainer1.Panel2.Controls.Add(panel2);
			splitContainer1.Size = new Size(946, 492);
			splitContainer1.SplitterDistance = 482;
			splitContainer1.SplitterWidth = 3;
			splitContainer1.TabIndex = 2;
			// 
			// dgvDataCollectConfig
			// 
			dgvDataCollectConfig.AllowUserToAddRows = false;
			dgvDataCollectConfig.AllowUserToDeleteRows = false;
			dgvDataCollectConfig.AllowUserToResizeRows = false;
			dgvDataCollectConfig.BackgroundColor = SystemColors.ControlLightLight;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			dgvDataCollectConfig.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			dgvDataCollectConfig.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvDataCollectConfig.Columns.AddRange(new DataGridViewColumn[] { colSheetName, colCell, colColumnTitle });
			dgvDataCollectConfig.Dock = DockStyle.Fill;
			dgvDataCollectConfig.Location = new Point(0, 26);
			dgvDataCollectConfig.Margin = new Padding(2);
			dgvDataCollectConfig.Name = "dgvDataCollectConfig";
			dgvDataCollectConfig.RowHeadersWidth = 25;
			dgvDataCollectConfig.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dgvDataCollectConfig.RowTemplate.Height = 29;
			dgvDataCollectConfig.Size = new Size(482, 466);
			dgvDataCollectConfig.TabIndex = 1;
			dgvDataCollectConfig.CellContentClick += dgvDataCollectConfig_CellContentClick;
			// 
			// panel1
			// 
			panel1.Controls.Add(flowLayoutPanel1);
			panel1.Controls.Add(label4);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Margin = new Padding(2);
			panel1.Name = "panel1";
			panel1.Size = new Size(482, 26);
			panel1.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.Controls.Add(btnDelOption);
			flowLayoutPanel1.Controls.Add(btnAddOption);
			flowLayoutPanel1.Dock = DockStyle.Right;
			flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
			flowLayoutPanel1.Location = new Point(277, 0);
			flowLayoutPanel1.Margin = new Padding(2);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(205, 26);
			flowLayoutPanel1.TabIndex = 2;
			// 
			// btnDelOption
			// 
			btnDelOption.Image = Properties.Resources.delete_icon_icons_com_74434;
			btnDelOption.Location = new Point(177, 2);
			btnDelOption.Margin = new Padding(2);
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
			btnAddOption.Margin = new Padding(2);
			btnAddOption.Name = "btnAddOption";
			btnAddOption.Size = new Size(26, 24);
			btnAddOption.TabIndex = 1;
			btnAddOption.UseVisualStyleBackColor = true;
			btnAddOption.Click += btnAddOption_Click;
			// 
			// label4
			// 
			label4.Dock = DockStyle.Left;
			label4.Location = new Point(0, 0);
			label4.Margin = new Padding(2, 0, 2, 0);
			label4.Name = "label4";
			label4.Size = new Size(146, 26);
			label4.TabIndex = 1;
			label4.Text = "数据归集对象";
			label4.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// dgvData
			// 
			dgvData.AllowUserToAddRows = false;
			dgvData.AllowUserToDeleteRows = false;
			dgvData.AllowUserToResizeRows = false;
			dgvData.BackgroundColor = SystemColors.ControlLightLight;
			dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvData.Dock = DockStyle.Fill;
			dgvData.Location = new Point(0, 26);
			dgvData.Margin = new Padding(2);
			dgvData.Name = "dgvData";
			dgvData.ReadOnly = true;
			dgvData.RowHeadersWidth = 51;
			dgvData.RowTemplate.Height = 29;
			dgvData.Size = new Size(461, 466);
			dgvData.TabIndex = 2;
			// 
			// panel2
			// 
			panel2.Controls.Add(label3);
			panel2.Dock = DockStyle.Top;
			panel2.Location = new Point(0, 0);
			panel2.Margin = new Padding(2);
			panel2.Name = "panel2";
			panel2.Size = new Size(461, 26);
			panel2.TabIndex = 1;
			// 
			// label3
			// 
			label3.Dock = DockStyle.Left;
			label3.Location = new Point(0, 0);
			label3.Margin = new Padding(2, 0, 2, 0);
			label3.Name = "label3";
			label3.Size = new Size(130, 26);
			label3.TabIndex = 0;
			label3.Text = "数据归集结果";
			label3.TextAlign = ContentAlignment.MiddleLeft;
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
			panel3.Size = new Size(946, 66);
			panel3.TabIndex = 3;
			// 
			// cboFileMatchType
			// 
			cboFileMatchType.DropDownStyle = ComboBoxStyle.DropDownList;
			cboFileMatchType.FormattingEnabled = true;
			cboFileMatchType.Location = new Point(153, 37);
			cboFileMatchType.Margin = new Padding(2);
			cboFileMatchType.Name = "cboFileMatchType";
			cboFileMatchType.Size = new Size(157, 25);
			cboFileMatchType.TabIndex = 9;
			// 
			// cmsForTool
			// 
			cmsForTool.ImageScalingSize = new Size(20, 20);
			cmsForTool.Items.AddRange(new ToolStripItem[] { tsmiOpenConfig, tsmiSaveConfig, toolStripSeparator1, tsmiClearConfig, toolStripSeparator2, tsmiSaveResult });
			cmsForTool.Name = "cmsForTool";
			cmsForTool.Size = new Size(173, 104);
			// 
			// tsmiOpenConfig
			// 
			tsmiOpenConfig.Name = "tsmiOpenConfig";
			tsmiOpenConfig.Size = new Size(172, 22);
			tsmiOpenConfig.Text = "打开设置";
			tsmiOpenConfig.Click += tsmiOpenConfig_Click;
			// 
			// tsmiSaveConfig
			// 
			tsmiSaveConfig.Name = "tsmiSaveConfig";
			tsmiSaveConfig.Size = new Size(172, 22);
			tsmiSaveConfig.Text = "保存设置";
			tsmiSaveConfig.Click += tsmiSaveConfig_Click;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(169, 6);
			// 
			// tsmiClearConfig
			// 
			tsmiClearConfig.Name = "tsmiClearConfig";
			tsmiClearConfig.Size = new Size(172, 22);
			tsmiClearConfig.Text = "清空设置";
			tsmiClearConfig.Click += tsmiClearConfig_Click;
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(169, 6);
			// 
			// tsmiSaveResult
			// 
			tsmiSaveResult.Name = "tsmiSaveResult";
			tsmiSaveResult.Size = new Size(172, 22);
			tsmiSaveResult.Text = "保存收集结果数据";
			tsmiSaveResult.Click += tsmiSaveResult_Click;
			// 
			// colSheetName
			// 
			colSheetName.HeaderText = "源文件工作表";
			colSheetName.MinimumWidth = 6;
			colSheetName.Name = "colSheetName";
			colSheetName.Width = 150;
			// 
			// colCell
			// 
			colCell.HeaderText = "源文件单元格";
			colCell.MinimumWidth = 6;
			colCell.Name = "colCell";
			colCell.Width = 150;
			// 
			// colColumnTitle
			// 
			colColumnTitle.HeaderText = "数据名称(自己命名)";
			colColumnTitle.MinimumWidth = 6;
			colColumnTitle.Name = "colColumnTitle";
			colColumnTitle.Width = 200;
			// 
			// DataCollectTool
			// 
			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			BackColor = Color.White;
			Controls.Add(splitContainer1);
			Controls.Add(panel3);
			Controls.Add(panelHeader);
			Margin = new Padding(2);
			Name = "DataCollectTool";
			Size = new Size(946, 602);
			panelHeader.ResumeLayout(false);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgvDataCollectConfig).EndInit();
			panel1.ResumeLayout(false);
			flowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgvData).EndInit();
			panel2.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			cmsForTool.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion

		private TextBox txtFileNamePattern;
		private CheckBox chkContainSubDir;
		private TextBox txtExcelDir;
		private Button btnSelectDirectory;
		private Button btnCollect;
		private Label lblTitle;
		private Label label2;
		private Panel panelHeader;
		private Button btnMenu;
		private SplitContainer splitContainer1;
		private DataGridView dgvDataCollectConfig;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		private DataGridView dgvData;
		private ContextMenuStrip cmsForTool;
		private ToolStripMenuItem tsmiOpenConfig;
		private ToolStripMenuItem tsmiSaveConfig;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem tsmiClearConfig;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem tsmiSaveResult;
		private Label label4;
		private Label label3;
		private FlowLayoutPanel flowLayoutPanel1;
		private Button btnDelOption;
		private Button btnAddOption;
		private DataGridViewTextBoxColumn colSheetName;
		private DataGridViewTextBoxColumn colCell;
		private DataGridViewTextBoxColumn colColumnTitle;
		private ComboBox cboFileMatchType;
	}
}
