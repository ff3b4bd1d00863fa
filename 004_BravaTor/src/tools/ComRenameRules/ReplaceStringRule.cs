/*
 * Rename rule that replaces every occurrence of the search text in the name part with the
 * replacement text, leaving the extension as it was. Editing either text box calls the base
 * DoRenameAllFiles.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZendaDex.Com.MyWinform;

namespace BravaTor.tools.ComRenameRules
{
    public partial class ReplaceStringRule : BravaTor.tools.ComRenameRules.RenameRuleBase
    {
        public ReplaceStringRule() : base()
        {
            InitializeComponent();

            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            string fn = Path.GetFileNameWithoutExtension(fileName);
            // The extension is split off first, so a match inside it, such as ".old", is never
            // replaced.
            string ext = Path.GetExtension(fileName);

            // 替换文件名中所有的查找字符，扩展名不变
            if (!string.IsNullOrEmpty(txtOldString.Text))
            {
                // Only the replacement passes through RemoveInvalidFileNameChars; the search text
                // is used as typed. Example: "old" to "new" turns "old_old.doc" into
                // "new_new.doc".
                fn = fn.Replace(txtOldString.Text, RemoveInvalidFileNameChars(txtNewString.Text));
            }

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
        private TextBox txtOldString;
        private Label label2;
        private TextBox txtNewString;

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
            txtOldString = new TextBox();
            label2 = new Label();
            txtNewString = new TextBox();
            SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            ruleHeadBar1.BackColor = Color.LightGray;
            ruleHeadBar1.Dock = DockStyle.Top;
            ruleHeadBar1.Location = new Point(0, 0);
            ruleHeadBar1.Name = "ruleHeadBar1";
            ruleHeadBar1.Padding = new Padding(2);
            ruleHeadBar1.RuleName = "替换字符";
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
            label1.Text = "查找字符";
            // 
            // txtOldString
            // 
            txtOldString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtOldString.Location = new Point(125, 39);
            txtOldString.Name = "txtOldString";
            txtOldString.Size = new Size(340, 25);
            txtOldString.TabIndex = 3;
            txtOldString.TextChanged += DoRenameAllFiles;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(41, 75);
            label2.Name = "label2";
            label2.Size = new Size(67, 15);
            label2.TabIndex = 2;
            label2.Text = "替换为";
            // 
            // txtNewString
            // 
            txtNewString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNewString.Location = new Point(125, 70);
            txtNewString.Name = "txtNewString";
            txtNewString.Size = new Size(340, 25);
            txtNewString.TabIndex = 4;
            txtNewString.TextChanged += DoRenameAllFiles;
            // 
            // ReplaceStringRule
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtNewString);
            Controls.Add(txtOldString);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(ruleHeadBar1);
            Name = "ReplaceStringRule";
            Size = new Size(487, 104);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
