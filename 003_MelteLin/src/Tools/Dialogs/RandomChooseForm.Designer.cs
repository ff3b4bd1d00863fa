using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelteLin.Tools.Dialogs
{
    partial class RandomChooseForm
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            panelLeft = new Panel();
            groupBox2 = new GroupBox();
            dgvPickSource = new DataGridView();
            colName = new DataGridViewTextBoxColumn();
            colPickStatus = new DataGridViewTextBoxColumn();
            groupBox1 = new GroupBox();
            panel5 = new Panel();
            nudPickNumber = new NumericUpDown();
            label3 = new Label();
            txtMainTitle = new TextBox();
            splitterLeft = new Splitter();
            panelRight = new Panel();
            lblPickResult = new Label();
            panel4 = new Panel();
            btnShowOriginalList = new Button();
            btnReset = new Button();
            btnPick = new Button();
            panel3 = new Panel();
            lblMainTitle = new Label();
            lblPickTitle = new Label();
            panelLeft.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvPickSource).BeginInit();
            groupBox1.SuspendLayout();
            panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudPickNumber).BeginInit();
            panelRight.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // panelLeft
            // 
            panelLeft.Controls.Add(groupBox2);
            panelLeft.Controls.Add(groupBox1);
            panelLeft.Dock = DockStyle.Left;
            panelLeft.Location = new Point(0, 0);
            panelLeft.Name = "panelLeft";
            panelLeft.Padding = new Padding(5);
            panelLeft.Size = new Size(408, 670);
            panelLeft.TabIndex = 0;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(dgvPickSource);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new Point(5, 5);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(398, 569);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "备选清单";
            // 
            // dgvPickSource
            // 
            dgvPickSource.AllowUserToAddRows = false;
            dgvPickSource.AllowUserToDeleteRows = false;
            dgvPickSource.AllowUserToResizeRows = false;
            dgvPickSource.BackgroundColor = Color.Linen;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft YaHei UI", 9F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgvPickSource.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgvPickSource.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPickSource.Columns.AddRange(new DataGridViewColumn[] { colName, colPickStatus });
            dgvPickSource.Dock = DockStyle.Fill;
            dgvPickSource.Location = new Point(3, 23);
            dgvPickSource.Name = "dgvPickSource";
            dgvPickSource.ReadOnly = true;
            dgvPickSource.RowHeadersVisible = false;
            dgvPickSource.RowHeadersWidth = 25;
            dgvPickSource.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvPickSource.Size = new Size(392, 543);
            dgvPickSource.TabIndex = 0;
            // 
            // colName
            // 
            colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colName.HeaderText = "名称";
            colName.MinimumWidth = 6;
            colName.Name = "colName";
            colName.ReadOnly = true;
            // 
            // colPickStatus
            // 
            colPickStatus.HeaderText = "选中状态";
            colPickStatus.MinimumWidth = 6;
            colPickStatus.Name = "colPickStatus";
            colPickStatus.ReadOnly = true;
            colPickStatus.Width = 200;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(panel5);
            groupBox1.Controls.Add(txtMainTitle);
            groupBox1.Dock = DockStyle.Bottom;
            groupBox1.Location = new Point(5, 574);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(398, 91);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "抽选设置";
            // 
            // panel5
            // 
            panel5.Controls.Add(nudPickNumber);
            panel5.Controls.Add(label3);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point(3, 50);
            panel5.Name = "panel5";
            panel5.Size = new Size(392, 33);
            panel5.TabIndex = 2;
            // 
            // nudPickNumber
            // 
            nudPickNumber.Dock = DockStyle.Fill;
            nudPickNumber.Location = new Point(96, 0);
            nudPickNumber.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            nudPickNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudPickNumber.Name = "nudPickNumber";
            nudPickNumber.Size = new Size(296, 27);
            nudPickNumber.TabIndex = 1;
            nudPickNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label3
            // 
            label3.Dock = DockStyle.Left;
            label3.Location = new Point(0, 0);
            label3.Name = "label3";
            label3.Size = new Size(96, 33);
            label3.TabIndex = 0;
            label3.Text = "抽取数量";
            label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtMainTitle
            // 
            txtMainTitle.Dock = DockStyle.Top;
            txtMainTitle.Location = new Point(3, 23);
            txtMainTitle.Name = "txtMainTitle";
            // txtMainTitle.PlaceholderText = "请输入大标题"; (net48 的 TextBox 没有 PlaceholderText)
            txtMainTitle.Size = new Size(392, 27);
            txtMainTitle.TabIndex = 0;
            // 
            // splitterLeft
            // 
            splitterLeft.Location = new Point(408, 0);
            splitterLeft.Name = "splitterLeft";
            splitterLeft.Size = new Size(5, 670);
            splitterLeft.TabIndex = 1;
            splitterLeft.TabStop = false;
            // 
            // panelRight
            // 
            panelRight.BackgroundImageLayout = ImageLayout.Stretch;
            panelRight.Controls.Add(lblPickResult);
            panelRight.Controls.Add(panel4);
            panelRight.Controls.Add(panel3);
            panelRight.Dock = DockStyle.Fill;
            panelRight.Location = new Point(413, 0);
            panelRight.Name = "panelRight";
            panelRight.Padding = new Padding(4);
            panelRight.Size = new Size(664, 670);
            panelRight.TabIndex = 2;
            // 
            // lblPickResult
            // 
            lblPickResult.BackColor = Color.Transparent;
            lblPickResult.BorderStyle = BorderStyle.FixedSingle;
            lblPickResult.Dock = DockStyle.Fill;
            lblPickResult.FlatStyle = FlatStyle.Flat;
            lblPickResult.Font = new Font("Microsoft YaHei UI", 36F);
            lblPickResult.ForeColor = Color.Red;
            lblPickResult.Location = new Point(4, 136);
            lblPickResult.Name = "lblPickResult";
            lblPickResult.Size = new Size(656, 468);
            lblPickResult.TabIndex = 2;
            lblPickResult.Text = "抽中清单";
            lblPickResult.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            panel4.BackColor = Color.Transparent;
            panel4.Controls.Add(btnShowOriginalList);
            panel4.Controls.Add(btnReset);
            panel4.Controls.Add(btnPick);
            panel4.Dock = DockStyle.Bottom;
            panel4.Location = new Point(4, 604);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(0, 5, 0, 5);
            panel4.Size = new Size(656, 62);
            panel4.TabIndex = 1;
            // 
            // btnShowOriginalList
            // 
            btnShowOriginalList.Dock = DockStyle.Left;
            btnShowOriginalList.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnShowOriginalList.Location = new Point(0, 5);
            btnShowOriginalList.Name = "btnShowOriginalList";
            btnShowOriginalList.Size = new Size(53, 52);
            btnShowOriginalList.TabIndex = 2;
            btnShowOriginalList.Text = "←";
            btnShowOriginalList.UseVisualStyleBackColor = true;
            btnShowOriginalList.Click += btnShowOriginalList_Click;
            // 
            // btnReset
            // 
            btnReset.Dock = DockStyle.Right;
            btnReset.Location = new Point(554, 5);
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(102, 52);
            btnReset.TabIndex = 1;
            btnReset.Text = "重置";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // btnPick
            // 
            btnPick.Anchor = AnchorStyles.None;
            btnPick.Enabled = false;
            btnPick.FlatAppearance.BorderColor = Color.Gray;
            btnPick.FlatAppearance.MouseOverBackColor = Color.Moccasin;
            btnPick.FlatStyle = FlatStyle.Flat;
            btnPick.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Bold);
            btnPick.Location = new Point(213, 5);
            btnPick.Name = "btnPick";
            btnPick.Size = new Size(230, 50);
            btnPick.TabIndex = 0;
            btnPick.Text = "抽取";
            btnPick.UseVisualStyleBackColor = true;
            btnPick.Click += btnPick_Click;
            // 
            // panel3
            // 
            panel3.BackColor = Color.Transparent;
            panel3.Controls.Add(lblMainTitle);
            panel3.Controls.Add(lblPickTitle);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(4, 4);
            panel3.Name = "panel3";
            panel3.Size = new Size(656, 132);
            panel3.TabIndex = 0;
            // 
            // lblMainTitle
            // 
            lblMainTitle.Dock = DockStyle.Fill;
            lblMainTitle.Font = new Font("华文隶书", 42F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblMainTitle.ForeColor = Color.Blue;
            lblMainTitle.Location = new Point(0, 0);
            lblMainTitle.Name = "lblMainTitle";
            lblMainTitle.Size = new Size(656, 87);
            lblMainTitle.TabIndex = 1;
            lblMainTitle.Text = "随机抽选";
            lblMainTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPickTitle
            // 
            lblPickTitle.Dock = DockStyle.Bottom;
            lblPickTitle.Font = new Font("Microsoft YaHei UI", 15F, FontStyle.Bold);
            lblPickTitle.Location = new Point(0, 87);
            lblPickTitle.Name = "lblPickTitle";
            lblPickTitle.Size = new Size(656, 45);
            lblPickTitle.TabIndex = 0;
            lblPickTitle.Text = "未开始";
            lblPickTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // RandomChooseForm
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1077, 670);
            Controls.Add(panelRight);
            Controls.Add(splitterLeft);
            Controls.Add(panelLeft);
            DoubleBuffered = true;
            Name = "RandomChooseForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "随机抽选";
            panelLeft.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvPickSource).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudPickNumber).EndInit();
            panelRight.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private Panel panelLeft;
        private Splitter splitterLeft;
        private Panel panelRight;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private DataGridView dgvPickSource;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colPickStatus;
        private Button btnPick;
        private Panel panel3;
        private Panel panel4;
        private TextBox txtMainTitle;
        private Label lblPickTitle;
        private Label lblMainTitle;
        private Panel panel5;
        private NumericUpDown nudPickNumber;
        private Label label3;
        private Label lblPickResult;
        private Button btnReset;
        private Button btnShowOriginalList;
    }
}
