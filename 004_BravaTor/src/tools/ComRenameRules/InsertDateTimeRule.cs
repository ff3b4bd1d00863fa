/*
 * Implements a WinForms rename rule that puts a chosen date into each file name. RenameFile
 * separates the name from its extension and formats the picker's date with the selected pattern.
 * It then passes the name and all position settings to StringUtils.InsertString and puts the
 * extension back. Each input control's change event calls the base DoRenameAllFiles, and choosing
 * the custom position also resizes the control.
 */
using BravaTor.Properties;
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
    public partial class InsertDateTimeRule : BravaTor.tools.ComRenameRules.RenameRuleBase
    {
        public InsertDateTimeRule() : base()
        {
            InitializeComponent();

            cbInsertPosition.DataSource = FileNamePosition.All;
            this.RuleHeadBar = ruleHeadBar1;

            dtpInsertDate.Value = DateTime.Now;
            // Index 0 is "yyyy-mm-dd", the first item added in InitializeComponent.
            cbDateFormat.SelectedIndex = 0;            
            cbInsertPosition.SelectedItem = FileNamePosition.末尾;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            //获取当前文件重命名前的文件名
            string fn = Path.GetFileNameWithoutExtension(fileName);
            //获取文件的扩展名，以备重命名完毕时用作后缀。
            string ext = Path.GetExtension(fileName);

            // The list shows "mm" for month, but in .NET format strings "mm" means minutes and
            // "MM" means month. For example, "dd.mm.yyyy" is turned into "dd.MM.yyyy" before
            // formatting.
            string dateFormat = (cbDateFormat.SelectedItem as string).Replace("mm", "MM");
            string strInsert = dtpInsertDate.Value.ToString(dateFormat);
            
            // Only the name without its extension is passed in, so no position setting can place
            // the date inside the extension.
            fn = StringUtils.InsertString(new InsertStringOption
            {
                OriginalString = fn,
                InsertString = strInsert,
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
            // "自定义" grows the panel to reveal the custom options, ending 5 px below rdoBeforeString. Any other choice
            // collapses the panel below the combo box.
            if (cbInsertPosition.SelectedItem as string == FileNamePosition.自定义)
            {
                this.Height = rdoBeforeString.Location.Y + rdoBeforeString.Height + 5;
            }
            else
            {
                this.Height = cbInsertPosition.Location.Y + cbInsertPosition.Height + 5;
            }
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            // Adapts the EventHandler signature to the parameterless base method, so every control
            // event in InitializeComponent can share this one handler.
            DoRenameAllFiles();
        }


        #region 设计器代码

        private System.ComponentModel.IContainer components = null;

        private RuleHeadBar ruleHeadBar1;
        private Label label1;
        private DateTimePicker dtpInsertDate;
        private Label label2;
        private ComboBox cbDateFormat;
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

        /// <summary>
        /// Because cbDateFormat's item order is fixed here, the constructor's SelectedIndex = 0
        /// picks the first pattern.
        /// </summary>
        private void InitializeComponent()
        {
            ruleHeadBar1 = new RuleHeadBar();
            label1 = new Label();
            dtpInsertDate = new DateTimePicker();
            label2 = new Label();
            cbDateFormat = new ComboBox();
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
            ruleHeadBar1.DeleteRule = null;
            ruleHeadBar1.Dock = DockStyle.Top;
            ruleHeadBar1.Location = new Point(0, 0);
            ruleHeadBar1.MoveDown = null;
            ruleHeadBar1.MoveUp = null;
            ruleHeadBar1.Name = "ruleHeadBar1";
            ruleHeadBar1.Padding = new Padding(2);
            ruleHeadBar1.RuleName = "插入日期";
            ruleHeadBar1.RuleNo = 9;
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
            label1.Text = "选择日期";
            // 
            // dtpInsertDate
            // 
            dtpInsertDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtpInsertDate.Location = new Point(125, 39);
            dtpInsertDate.Name = "dtpInsertDate";
            dtpInsertDate.Size = new Size(340, 25);
            dtpInsertDate.TabIndex = 3;
            dtpInsertDate.ValueChanged += DoRenameAllFiles;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(41, 75);
            label2.Name = "label2";
            label2.Size = new Size(67, 15);
            label2.TabIndex = 2;
            label2.Text = "日期格式";
            // 
            // cbDateFormat
            // 
            cbDateFormat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbDateFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDateFormat.FormattingEnabled = true;
            cbDateFormat.Items.AddRange(new object[] { "yyyy-mm-dd", "yyyy.mm.dd", "yyyymmdd", "yymmdd", "dd-mm-yyyy", "dd.mm.yyyy", "mm-dd-yyyy", "mm.dd.yyyy" });
            cbDateFormat.Location = new Point(125, 71);
            cbDateFormat.Name = "cbDateFormat";
            cbDateFormat.Size = new Size(340, 23);
            cbDateFormat.TabIndex = 4;
            cbDateFormat.SelectedIndexChanged += DoRenameAllFiles;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(41, 104);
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
            cbInsertPosition.Location = new Point(125, 100);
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
            rdoPositionByIndex.Location = new Point(44, 138);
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
            nudIndex.Location = new Point(183, 132);
            nudIndex.Name = "nudIndex";
            nudIndex.Size = new Size(66, 25);
            nudIndex.TabIndex = 6;
            nudIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudIndex.ValueChanged += DoRenameAllFiles;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(253, 139);
            label4.Name = "label4";
            label4.Size = new Size(67, 15);
            label4.TabIndex = 2;
            label4.Text = "个字符后";
            // 
            // chkFromRightToLeft
            // 
            chkFromRightToLeft.AutoSize = true;
            chkFromRightToLeft.Location = new Point(345, 137);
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
            rdoAfterString.Location = new Point(44, 167);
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
            rdoBeforeString.Location = new Point(44, 194);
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
            txtAfterString.Location = new Point(198, 163);
            txtAfterString.Name = "txtAfterString";
            txtAfterString.Size = new Size(267, 25);
            txtAfterString.TabIndex = 8;
            txtAfterString.TextChanged += DoRenameAllFiles;
            // 
            // txtBeforeString
            // 
            txtBeforeString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtBeforeString.Location = new Point(198, 194);
            txtBeforeString.Name = "txtBeforeString";
            txtBeforeString.Size = new Size(267, 25);
            txtBeforeString.TabIndex = 8;
            txtBeforeString.TextChanged += DoRenameAllFiles;
            // 
            // InsertDateTimeRule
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
            Controls.Add(cbDateFormat);
            Controls.Add(dtpInsertDate);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(ruleHeadBar1);
            Name = "InsertDateTimeRule";
            Size = new Size(487, 228);
            ((ISupportInitialize)nudIndex).EndInit();
            ResumeLayout(false);
            PerformLayout();            
        }

        #endregion
    }
}
