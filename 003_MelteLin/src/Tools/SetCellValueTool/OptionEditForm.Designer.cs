namespace MelteLin.Tools.SetCellValueTool
{
    partial class OptionEditForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            btnCancel = new Button();
            btnOK = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            txtValue = new TextBox();
            cboDataType = new ComboBox();
            cboAddress = new ComboBox();
            label9 = new Label();
            label7 = new Label();
            label5 = new Label();
            label3 = new Label();
            label1 = new Label();
            txtWorkSheetName = new TextBox();
            cboExcelArea = new ComboBox();
            panel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnOK);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 274);
            panel1.Name = "panel1";
            panel1.Size = new Size(493, 56);
            panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(10, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(103, 41);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Location = new Point(380, 8);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(103, 41);
            btnOK.TabIndex = 0;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75F));
            tableLayoutPanel1.Controls.Add(txtValue, 1, 4);
            tableLayoutPanel1.Controls.Add(cboDataType, 1, 3);
            tableLayoutPanel1.Controls.Add(cboAddress, 1, 2);
            tableLayoutPanel1.Controls.Add(label9, 0, 4);
            tableLayoutPanel1.Controls.Add(label7, 0, 3);
            tableLayoutPanel1.Controls.Add(label5, 0, 2);
            tableLayoutPanel1.Controls.Add(label3, 0, 1);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(txtWorkSheetName, 1, 0);
            tableLayoutPanel1.Controls.Add(cboExcelArea, 1, 1);
            tableLayoutPanel1.Location = new Point(10, 10);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.Size = new Size(473, 238);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // txtValue
            // 
            txtValue.Dock = DockStyle.Fill;
            txtValue.Location = new Point(121, 191);
            txtValue.Name = "txtValue";
            txtValue.Size = new Size(349, 23);
            txtValue.TabIndex = 13;
            // 
            // cboDataType
            // 
            cboDataType.Dock = DockStyle.Top;
            cboDataType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDataType.FormattingEnabled = true;
            cboDataType.Location = new Point(121, 144);
            cboDataType.Name = "cboDataType";
            cboDataType.Size = new Size(349, 25);
            cboDataType.TabIndex = 12;
            // 
            // cboAddress
            // 
            cboAddress.Dock = DockStyle.Top;
            cboAddress.FormattingEnabled = true;
            cboAddress.Location = new Point(121, 97);
            cboAddress.Name = "cboAddress";
            cboAddress.Size = new Size(349, 25);
            cboAddress.TabIndex = 11;
            // 
            // label9
            // 
            label9.Dock = DockStyle.Fill;
            label9.Location = new Point(3, 188);
            label9.Name = "label9";
            label9.Size = new Size(112, 50);
            label9.TabIndex = 8;
            label9.Text = "数据";
            label9.TextAlign = ContentAlignment.TopRight;
            // 
            // label7
            // 
            label7.Dock = DockStyle.Fill;
            label7.Location = new Point(3, 141);
            label7.Name = "label7";
            label7.Size = new Size(112, 47);
            label7.TabIndex = 6;
            label7.Text = "数据类别";
            label7.TextAlign = ContentAlignment.TopRight;
            // 
            // label5
            // 
            label5.Dock = DockStyle.Fill;
            label5.Location = new Point(3, 94);
            label5.Name = "label5";
            label5.Size = new Size(112, 47);
            label5.TabIndex = 4;
            label5.Text = "位置";
            label5.TextAlign = ContentAlignment.TopRight;
            // 
            // label3
            // 
            label3.Dock = DockStyle.Fill;
            label3.Location = new Point(3, 47);
            label3.Name = "label3";
            label3.Size = new Size(112, 47);
            label3.TabIndex = 2;
            label3.Text = "区域";
            label3.TextAlign = ContentAlignment.TopRight;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(112, 47);
            label1.TabIndex = 0;
            label1.Text = "工作表";
            label1.TextAlign = ContentAlignment.TopRight;
            // 
            // txtWorkSheetName
            // 
            txtWorkSheetName.Dock = DockStyle.Fill;
            txtWorkSheetName.Location = new Point(121, 3);
            txtWorkSheetName.Name = "txtWorkSheetName";
            txtWorkSheetName.Size = new Size(349, 23);
            txtWorkSheetName.TabIndex = 9;
            // 
            // cboExcelArea
            // 
            cboExcelArea.Dock = DockStyle.Top;
            cboExcelArea.DropDownStyle = ComboBoxStyle.DropDownList;
            cboExcelArea.FormattingEnabled = true;
            cboExcelArea.Location = new Point(121, 50);
            cboExcelArea.Name = "cboExcelArea";
            cboExcelArea.Size = new Size(349, 25);
            cboExcelArea.TabIndex = 10;
            cboExcelArea.SelectedIndexChanged += cboExcelArea_SelectedIndexChanged;
            // 
            // OptionEditForm
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(493, 330);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OptionEditForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "配置信息";
            Shown += OptionEditForm_Shown;
            panel1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtWorkSheetName;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.ComboBox cboDataType;
        private System.Windows.Forms.ComboBox cboAddress;
        private System.Windows.Forms.ComboBox cboExcelArea;
    }
}
