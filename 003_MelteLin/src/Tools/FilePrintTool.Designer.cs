namespace MelteLin.Tools {
    partial class FilePrintTool {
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
        private void InitializeComponent() {
            txtFileNamePattern = new System.Windows.Forms.TextBox();
            chkContainSubDir = new System.Windows.Forms.CheckBox();
            txtExcelDir = new System.Windows.Forms.TextBox();
            btnSelectDirectory = new System.Windows.Forms.Button();
            btnPrint = new System.Windows.Forms.Button();
            lblTitle = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            panelHeader = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            nudCount = new System.Windows.Forms.NumericUpDown();
            rdoPrintToPdf = new System.Windows.Forms.RadioButton();
            rdoPrint = new System.Windows.Forms.RadioButton();
            cboSheetMatchType = new System.Windows.Forms.ComboBox();
            cboFileMatchType = new System.Windows.Forms.ComboBox();
            txtSheetName = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            txtPdfSaveTo = new System.Windows.Forms.TextBox();
            btnFolderSaveTo = new System.Windows.Forms.Button();
            panel1 = new System.Windows.Forms.Panel();
            rtbLog = new System.Windows.Forms.RichTextBox();
            panel2 = new System.Windows.Forms.Panel();
            label4 = new System.Windows.Forms.Label();
            panelHeader.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudCount).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // txtFileNamePattern
            // 
            txtFileNamePattern.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtFileNamePattern.Location = new System.Drawing.Point(296, 36);
            txtFileNamePattern.Margin = new System.Windows.Forms.Padding(2);
            txtFileNamePattern.Name = "txtFileNamePattern";
            // txtFileNamePattern.PlaceholderText = "文件名关键字"; (net48 的 TextBox 没有 PlaceholderText)
            txtFileNamePattern.Size = new System.Drawing.Size(642, 23);
            txtFileNamePattern.TabIndex = 6;
            // 
            // chkContainSubDir
            // 
            chkContainSubDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            chkContainSubDir.AutoSize = true;
            chkContainSubDir.Checked = true;
            chkContainSubDir.CheckState = System.Windows.Forms.CheckState.Checked;
            chkContainSubDir.Location = new System.Drawing.Point(851, 10);
            chkContainSubDir.Margin = new System.Windows.Forms.Padding(2);
            chkContainSubDir.Name = "chkContainSubDir";
            chkContainSubDir.Size = new System.Drawing.Size(87, 21);
            chkContainSubDir.TabIndex = 4;
            chkContainSubDir.Text = "包含子目录";
            chkContainSubDir.UseVisualStyleBackColor = true;
            // 
            // txtExcelDir
            // 
            txtExcelDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtExcelDir.Location = new System.Drawing.Point(133, 8);
            txtExcelDir.Margin = new System.Windows.Forms.Padding(2);
            txtExcelDir.Name = "txtExcelDir";
            // txtExcelDir.PlaceholderText = "待打印文件路径"; (net48 的 TextBox 没有 PlaceholderText)
            txtExcelDir.Size = new System.Drawing.Size(686, 23);
            txtExcelDir.TabIndex = 3;
            // 
            // btnSelectDirectory
            // 
            btnSelectDirectory.Location = new System.Drawing.Point(3, 3);
            btnSelectDirectory.Margin = new System.Windows.Forms.Padding(2);
            btnSelectDirectory.Name = "btnSelectDirectory";
            btnSelectDirectory.Size = new System.Drawing.Size(125, 30);
            btnSelectDirectory.TabIndex = 2;
            btnSelectDirectory.Text = "打印源文件目录";
            btnSelectDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSelectDirectory.UseVisualStyleBackColor = true;
            btnSelectDirectory.Click += btnSelectDirectory_Click;
            // 
            // btnPrint
            // 
            btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            btnPrint.Location = new System.Drawing.Point(831, 4);
            btnPrint.Margin = new System.Windows.Forms.Padding(2);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(112, 36);
            btnPrint.TabIndex = 1;
            btnPrint.Text = "开始打印";
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += btnPrint_Click;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(3, 4);
            lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(505, 36);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "批量打印";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(3, 34);
            label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(125, 26);
            label2.TabIndex = 5;
            label2.Text = "打印文件名格式";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
            panelHeader.Controls.Add(btnPrint);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            panelHeader.Location = new System.Drawing.Point(0, 0);
            panelHeader.Margin = new System.Windows.Forms.Padding(2);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panelHeader.Size = new System.Drawing.Size(946, 44);
            panelHeader.TabIndex = 1;
            // 
            // panel3
            // 
            panel3.Controls.Add(nudCount);
            panel3.Controls.Add(rdoPrintToPdf);
            panel3.Controls.Add(rdoPrint);
            panel3.Controls.Add(cboSheetMatchType);
            panel3.Controls.Add(cboFileMatchType);
            panel3.Controls.Add(txtSheetName);
            panel3.Controls.Add(txtFileNamePattern);
            panel3.Controls.Add(label1);
            panel3.Controls.Add(label3);
            panel3.Controls.Add(label2);
            panel3.Controls.Add(chkContainSubDir);
            panel3.Controls.Add(txtPdfSaveTo);
            panel3.Controls.Add(txtExcelDir);
            panel3.Controls.Add(btnFolderSaveTo);
            panel3.Controls.Add(btnSelectDirectory);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(0, 44);
            panel3.Margin = new System.Windows.Forms.Padding(2);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(946, 164);
            panel3.TabIndex = 3;
            // 
            // nudCount
            // 
            nudCount.Location = new System.Drawing.Point(338, 98);
            nudCount.Margin = new System.Windows.Forms.Padding(2);
            nudCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudCount.Name = "nudCount";
            nudCount.Size = new System.Drawing.Size(120, 23);
            nudCount.TabIndex = 11;
            nudCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // rdoPrintToPdf
            // 
            rdoPrintToPdf.AutoSize = true;
            rdoPrintToPdf.Location = new System.Drawing.Point(137, 129);
            rdoPrintToPdf.Margin = new System.Windows.Forms.Padding(2);
            rdoPrintToPdf.Name = "rdoPrintToPdf";
            rdoPrintToPdf.Size = new System.Drawing.Size(60, 21);
            rdoPrintToPdf.TabIndex = 10;
            rdoPrintToPdf.Text = "转PDF";
            rdoPrintToPdf.UseVisualStyleBackColor = true;
            rdoPrintToPdf.CheckedChanged += rdoPrint_CheckedChanged;
            // 
            // rdoPrint
            // 
            rdoPrint.AutoSize = true;
            rdoPrint.Checked = true;
            rdoPrint.Location = new System.Drawing.Point(137, 101);
            rdoPrint.Margin = new System.Windows.Forms.Padding(2);
            rdoPrint.Name = "rdoPrint";
            rdoPrint.Size = new System.Drawing.Size(74, 21);
            rdoPrint.TabIndex = 10;
            rdoPrint.TabStop = true;
            rdoPrint.Text = "直接打印";
            rdoPrint.UseVisualStyleBackColor = true;
            rdoPrint.CheckedChanged += rdoPrint_CheckedChanged;
            // 
            // cboSheetMatchType
            // 
            cboSheetMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSheetMatchType.FormattingEnabled = true;
            cboSheetMatchType.Location = new System.Drawing.Point(133, 64);
            cboSheetMatchType.Margin = new System.Windows.Forms.Padding(2);
            cboSheetMatchType.Name = "cboSheetMatchType";
            cboSheetMatchType.Size = new System.Drawing.Size(158, 25);
            cboSheetMatchType.TabIndex = 9;
            // 
            // cboFileMatchType
            // 
            cboFileMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboFileMatchType.FormattingEnabled = true;
            cboFileMatchType.Location = new System.Drawing.Point(133, 37);
            cboFileMatchType.Margin = new System.Windows.Forms.Padding(2);
            cboFileMatchType.Name = "cboFileMatchType";
            cboFileMatchType.Size = new System.Drawing.Size(158, 25);
            cboFileMatchType.TabIndex = 9;
            // 
            // txtSheetName
            // 
            txtSheetName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtSheetName.Location = new System.Drawing.Point(296, 65);
            txtSheetName.Margin = new System.Windows.Forms.Padding(2);
            txtSheetName.Name = "txtSheetName";
            // txtSheetName.PlaceholderText = "工作表名关键字"; (net48 的 TextBox 没有 PlaceholderText)
            txtSheetName.Size = new System.Drawing.Size(642, 23);
            txtSheetName.TabIndex = 6;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(214, 98);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(106, 26);
            label1.TabIndex = 5;
            label1.Text = "打印份数";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.Location = new System.Drawing.Point(3, 63);
            label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(125, 26);
            label3.TabIndex = 5;
            label3.Text = "工作表名";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPdfSaveTo
            // 
            txtPdfSaveTo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtPdfSaveTo.Enabled = false;
            txtPdfSaveTo.Location = new System.Drawing.Point(338, 129);
            txtPdfSaveTo.Margin = new System.Windows.Forms.Padding(2);
            txtPdfSaveTo.Name = "txtPdfSaveTo";
            // txtPdfSaveTo.PlaceholderText = "PDF文件保存路径"; (net48 的 TextBox 没有 PlaceholderText)
            txtPdfSaveTo.Size = new System.Drawing.Size(600, 23);
            txtPdfSaveTo.TabIndex = 3;
            // 
            // btnFolderSaveTo
            // 
            btnFolderSaveTo.Location = new System.Drawing.Point(200, 129);
            btnFolderSaveTo.Margin = new System.Windows.Forms.Padding(2);
            btnFolderSaveTo.Name = "btnFolderSaveTo";
            btnFolderSaveTo.Size = new System.Drawing.Size(120, 22);
            btnFolderSaveTo.TabIndex = 2;
            btnFolderSaveTo.Text = "PDF文件保存目录";
            btnFolderSaveTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnFolderSaveTo.UseVisualStyleBackColor = true;
            btnFolderSaveTo.Click += btnFolderSaveTo_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(rtbLog);
            panel1.Controls.Add(panel2);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 208);
            panel1.Margin = new System.Windows.Forms.Padding(2);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(946, 394);
            panel1.TabIndex = 4;
            // 
            // rtbLog
            // 
            rtbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            rtbLog.Location = new System.Drawing.Point(0, 28);
            rtbLog.Margin = new System.Windows.Forms.Padding(2);
            rtbLog.Name = "rtbLog";
            rtbLog.ReadOnly = true;
            rtbLog.Size = new System.Drawing.Size(946, 366);
            rtbLog.TabIndex = 2;
            rtbLog.Text = "";
            // 
            // panel2
            // 
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel2.Controls.Add(label4);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Margin = new System.Windows.Forms.Padding(2);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(946, 28);
            panel2.TabIndex = 1;
            // 
            // label4
            // 
            label4.Dock = System.Windows.Forms.DockStyle.Left;
            label4.Location = new System.Drawing.Point(0, 0);
            label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(171, 26);
            label4.TabIndex = 3;
            label4.Text = "文件打印日志";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FilePrintTool
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            Controls.Add(panel1);
            Controls.Add(panel3);
            Controls.Add(panelHeader);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "FilePrintTool";
            Size = new System.Drawing.Size(946, 602);
            panelHeader.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudCount).EndInit();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TextBox txtFileNamePattern;
        private System.Windows.Forms.CheckBox chkContainSubDir;
        private System.Windows.Forms.TextBox txtExcelDir;
        private System.Windows.Forms.Button btnSelectDirectory;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cboFileMatchType;
        private System.Windows.Forms.TextBox txtSheetName;
        private System.Windows.Forms.RadioButton rdoPrintToPdf;
        private System.Windows.Forms.RadioButton rdoPrint;
        private System.Windows.Forms.TextBox txtPdfSaveTo;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnFolderSaveTo;
        private System.Windows.Forms.ComboBox cboSheetMatchType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RichTextBox rtbLog;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
    }
}
