/*
 * Acts as a rename rule that inserts a zero-padded sequence number at the start or end of each
 * file's base name, keeping the extension. Any change to the start number, digit count or position
 * calls DoRenameAllFiles, which reapplies the rule to all files.
 */
using BravaTor.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZendaDex.Com.MyWinform;
using static BravaTor.Utils.StringUtils;

namespace BravaTor.tools.ComRenameRules
{
    public partial class AddNoRule : BravaTor.tools.ComRenameRules.RenameRuleBase
    {
        public AddNoRule() : base()
        {
            InitializeComponent();

            // The list must be bound before SelectedItem can pick 末尾 as the default.
            cbInsertPosition.DataSource = new[] { FileNamePosition.开头, FileNamePosition.末尾 };
            // This is assigned after InitializeComponent, since ruleHeadBar1 exists only then.
            this.RuleHeadBar = ruleHeadBar1;
            cbInsertPosition.SelectedItem = FileNamePosition.末尾;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            string fn = Path.GetFileNameWithoutExtension(fileName);
            string ext = Path.GetExtension(fileName);

            // 编号随行号递增，不足位数时前面补0
            string strNo = ((int)nudStartNo.Value + fileIdx).ToString().PadLeft((int)nudDigits.Value, '0');
            // For example, start 1, digits 3 and index 4 give 005. A longer number stays whole
            // because PadLeft never truncates.
            fn = StringUtils.InsertString(new InsertStringOption
            {
                OriginalString = fn,
                InsertString = strNo,
                InsertPositionCtgr = cbInsertPosition.SelectedItem as string,
            });

            return fn + ext;
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }


        #region 设计器代码

        private System.ComponentModel.IContainer components = null;

        private RuleHeadBar ruleHeadBar1;
        private Label label1;
        private NumericUpDown nudStartNo;
        private Label label2;
        private NumericUpDown nudDigits;
        private Label label3;
        private ComboBox cbInsertPosition;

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

        private void InitializeComponent()
        {
            ruleHeadBar1 = new RuleHeadBar();
            label1 = new Label();
            nudStartNo = new NumericUpDown();
            label2 = new Label();
            nudDigits = new NumericUpDown();
            label3 = new Label();
            cbInsertPosition = new ComboBox();
            ((ISupportInitialize)nudStartNo).BeginInit();
            ((ISupportInitialize)nudDigits).BeginInit();
            SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            ruleHeadBar1.BackColor = Color.LightGray;
            ruleHeadBar1.Dock = DockStyle.Top;
            ruleHeadBar1.Location = new Point(0, 0);
            ruleHeadBar1.Name = "ruleHeadBar1";
            ruleHeadBar1.Padding = new Padding(2);
            ruleHeadBar1.RuleName = "添加编号";
            ruleHeadBar1.Size = new Size(487, 35);
            ruleHeadBar1.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(41, 44);
            label1.Name = "label1";
            label1.Size = new Size(67, 15);
            label1.TabIndex = 2;
            label1.Text = "起始编号";
            // 
            // nudStartNo
            // 
            nudStartNo.Location = new Point(125, 39);
            nudStartNo.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudStartNo.Name = "nudStartNo";
            nudStartNo.Size = new Size(100, 25);
            nudStartNo.TabIndex = 3;
            nudStartNo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudStartNo.ValueChanged += DoRenameAllFiles;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(41, 75);
            label2.Name = "label2";
            label2.Size = new Size(67, 15);
            label2.TabIndex = 2;
            label2.Text = "编号位数";
            // 
            // nudDigits
            // 
            nudDigits.Location = new Point(125, 70);
            nudDigits.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudDigits.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudDigits.Name = "nudDigits";
            nudDigits.Size = new Size(100, 25);
            nudDigits.TabIndex = 4;
            nudDigits.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudDigits.ValueChanged += DoRenameAllFiles;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(41, 106);
            label3.Name = "label3";
            label3.Size = new Size(67, 15);
            label3.TabIndex = 2;
            label3.Text = "插入位置";
            // 
            // cbInsertPosition
            // 
            cbInsertPosition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbInsertPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            cbInsertPosition.FormattingEnabled = true;
            cbInsertPosition.Location = new Point(125, 102);
            cbInsertPosition.Name = "cbInsertPosition";
            cbInsertPosition.Size = new Size(340, 23);
            cbInsertPosition.TabIndex = 5;
            cbInsertPosition.SelectedIndexChanged += DoRenameAllFiles;
            // 
            // AddNoRule
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cbInsertPosition);
            Controls.Add(nudDigits);
            Controls.Add(nudStartNo);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(ruleHeadBar1);
            Name = "AddNoRule";
            Size = new Size(487, 135);
            ((ISupportInitialize)nudStartNo).EndInit();
            ((ISupportInitialize)nudDigits).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
