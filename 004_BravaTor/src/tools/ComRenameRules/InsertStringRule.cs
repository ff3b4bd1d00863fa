/*
 * Inserts user-entered text into each file's base name and keeps the extension. The constructor
 * fills the position list and selects 末尾. Every option control's change event calls
 * DoRenameAllFiles, so results refresh on each edit. RenameFile reads the controls' current state
 * on every call and hands the insert to StringUtils.InsertString.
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
    public partial class InsertStringRule : BravaTor.tools.ComRenameRules.RenameRuleBase
    {
        public InsertStringRule() : base()
        {
            InitializeComponent();

            // DataSource is set before SelectedItem because a selection can only match an item
            // already in the list.
            cbInsertPosition.DataSource = FileNamePosition.All;
            this.RuleHeadBar = ruleHeadBar1;
            cbInsertPosition.SelectedItem = FileNamePosition.末尾;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            string fn = Path.GetFileNameWithoutExtension(fileName);
            // The extension keeps its dot and only the last one counts, so "a.b.txt" splits into
            // "a.b" and ".txt", and the insert never touches ".txt".
            string ext = Path.GetExtension(fileName);

            fn = StringUtils.InsertString(new InsertStringOption
            {
                OriginalString = fn,
                InsertString = RemoveInvalidFileNameChars(txtInsertString.Text),
                InsertPositionCtgr = cbInsertPosition.SelectedItem as string,
                InsertByIndex = rdoPositionByIndex.Checked,
                InsertIndex = (int)nudIndex.Value,
                RightToLeft = chkFromRightToLeft.Checked,
                InsertByAfterString = rdoAfterString.Checked,
                AfterString = txtAfterString.Text,
                InsertByBeforeString = rdoBeforeString.Checked,
                BeforeString = txtBeforeString.Text,
            });

            return fn + ext;
        }

        private void cbInsertPosition_SelectedValueChanged(object sender, EventArgs e)
        {
            // 选“自定义”时展开自定义选项
            if (cbInsertPosition.SelectedItem as string == FileNamePosition.自定义)
            {
                // This grows the control to just below the last custom option, 5 pixels past
                // rdoBeforeString. With designer positions that is 165+19+5 = 189.
                this.Height = rdoBeforeString.Location.Y + rdoBeforeString.Height + 5;
            }
            else
            {
                // This shrinks the control to end just below the combo, hiding the custom options.
                // With designer positions that is 71+23+5 = 99.
                this.Height = cbInsertPosition.Location.Y + cbInsertPosition.Height + 5;
            }
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }


        #region 设计器代码

        private System.ComponentModel.IContainer components = null;

        private RuleHeadBar ruleHeadBar1;
        private Label label1;
        private TextBox txtInsertString;
        private Label label3;
        private ComboBox cbInsertPosition;
        private RadioButton rdoPositionByIndex;
        private NumericUpDown nudIndex;
        private Label label4;
        private CheckBox chkFromRightToLeft;
        private RadioButton rdoAfterString;
        private RadioButton rdoBeforeString;
        private TextBox txtAfterString;
        private TextBox txtBeforeString;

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
            txtInsertString = new TextBox();
            label3 = new Label();
            cbInsertPosition = new ComboBox();
            rdoPositionByIndex = new RadioButton();
            nudIndex = new NumericUpDown();
            label4 = new Label();
            chkFromRightToLeft = new CheckBox();
            rdoAfterString = new RadioButton();
            rdoBeforeString = new RadioButton();
            txtAfterString = new TextBox();
            txtBeforeString = new TextBox();
            ((ISupportInitialize)nudIndex).BeginInit();
            SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            ruleHeadBar1.BackColor = Color.LightGray;
            ruleHeadBar1.Dock = DockStyle.Top;
            ruleHeadBar1.Location = new Point(0, 0);
            ruleHeadBar1.Name = "ruleHeadBar1";
            ruleHeadBar1.Padding = new Padding(2);
            ruleHeadBar1.RuleName = "插入字符";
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
            label1.Text = "插入字符";
            // 
            // txtInsertString
            // 
            txtInsertString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtInsertString.Location = new Point(125, 39);
            txtInsertString.Name = "txtInsertString";
            txtInsertString.Size = new Size(340, 25);
            txtInsertString.TabIndex = 3;
            txtInsertString.TextChanged += DoRenameAllFiles;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(41, 75);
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
            cbInsertPosition.Location = new Point(125, 71);
            cbInsertPosition.Name = "cbInsertPosition";
            cbInsertPosition.Size = new Size(340, 23);
            cbInsertPosition.TabIndex = 4;
            cbInsertPosition.SelectedIndexChanged += DoRenameAllFiles;
            cbInsertPosition.SelectedValueChanged += cbInsertPosition_SelectedValueChanged;
            // 
            // rdoPositionByIndex
            // 
            rdoPositionByIndex.AutoSize = true;
            rdoPositionByIndex.Checked = true;
            rdoPositionByIndex.Location = new Point(44, 109);
            rdoPositionByIndex.Name = "rdoPositionByIndex";
            rdoPositionByIndex.Size = new Size(133, 19);
            rdoPositionByIndex.TabIndex = 5;
            rdoPositionByIndex.TabStop = true;
            rdoPositionByIndex.Text = "指定位置后：第";
            rdoPositionByIndex.UseVisualStyleBackColor = true;
            rdoPositionByIndex.CheckedChanged += DoRenameAllFiles;
            // 
            // nudIndex
            // 
            nudIndex.Location = new Point(183, 103);
            nudIndex.Name = "nudIndex";
            nudIndex.Size = new Size(66, 25);
            nudIndex.TabIndex = 6;
            nudIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudIndex.ValueChanged += DoRenameAllFiles;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(253, 110);
            label4.Name = "label4";
            label4.Size = new Size(67, 15);
            label4.TabIndex = 2;
            label4.Text = "个字符后";
            // 
            // chkFromRightToLeft
            // 
            chkFromRightToLeft.AutoSize = true;
            chkFromRightToLeft.Location = new Point(345, 108);
            chkFromRightToLeft.Name = "chkFromRightToLeft";
            chkFromRightToLeft.Size = new Size(89, 19);
            chkFromRightToLeft.TabIndex = 7;
            chkFromRightToLeft.Text = "从右往左";
            chkFromRightToLeft.UseVisualStyleBackColor = true;
            chkFromRightToLeft.CheckedChanged += DoRenameAllFiles;
            // 
            // rdoAfterString
            // 
            rdoAfterString.AutoSize = true;
            rdoAfterString.Location = new Point(44, 138);
            rdoAfterString.Name = "rdoAfterString";
            rdoAfterString.Size = new Size(148, 19);
            rdoAfterString.TabIndex = 5;
            rdoAfterString.Text = "指定字符后：字符";
            rdoAfterString.UseVisualStyleBackColor = true;
            rdoAfterString.CheckedChanged += DoRenameAllFiles;
            // 
            // rdoBeforeString
            // 
            rdoBeforeString.AutoSize = true;
            rdoBeforeString.Location = new Point(44, 165);
            rdoBeforeString.Name = "rdoBeforeString";
            rdoBeforeString.Size = new Size(148, 19);
            rdoBeforeString.TabIndex = 5;
            rdoBeforeString.Text = "指定字符前：字符";
            rdoBeforeString.UseVisualStyleBackColor = true;
            rdoBeforeString.CheckedChanged += DoRenameAllFiles;
            // 
            // txtAfterString
            // 
            txtAfterString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtAfterString.Location = new Point(198, 134);
            txtAfterString.Name = "txtAfterString";
            txtAfterString.Size = new Size(267, 25);
            txtAfterString.TabIndex = 8;
            txtAfterString.TextChanged += DoRenameAllFiles;
            // 
            // txtBeforeString
            // 
            txtBeforeString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtBeforeString.Location = new Point(198, 165);
            txtBeforeString.Name = "txtBeforeString";
            txtBeforeString.Size = new Size(267, 25);
            txtBeforeString.TabIndex = 8;
            txtBeforeString.TextChanged += DoRenameAllFiles;
            // 
            // InsertStringRule
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtBeforeString);
            Controls.Add(txtAfterString);
            Controls.Add(chkFromRightToLeft);
            Controls.Add(nudIndex);
            Controls.Add(rdoBeforeString);
            Controls.Add(rdoAfterString);
            Controls.Add(rdoPositionByIndex);
            Controls.Add(cbInsertPosition);
            Controls.Add(txtInsertString);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label1);
            Controls.Add(ruleHeadBar1);
            Name = "InsertStringRule";
            Size = new Size(487, 199);
            ((ISupportInitialize)nudIndex).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
