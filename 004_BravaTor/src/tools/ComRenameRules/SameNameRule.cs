/*
 * Rename rule that gives every file the same typed name plus a numbered suffix and keeps each
 * file's own extension. TextChanged on the name box calls the base DoRenameAllFiles.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZendaDex.Com.MyWinform;

namespace BravaTor.tools.ComRenameRules
{
    public partial class SameNameRule : BravaTor.tools.ComRenameRules.RenameRuleBase
    {
        public SameNameRule() : base()
        {
            InitializeComponent();

            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            // fileIdx is zero-based, so the suffix is one higher. With name "photo", index 2 and
            // "a.PNG", the result is "photo (3).PNG".
            string ext = Path.GetExtension(fileName);

            // 所有文件使用同一名称，后面加上按行号递增的编号以免重名，例如：照片 (1).jpg
            return $"{RemoveInvalidFileNameChars(txtNewName.Text)} ({fileIdx + 1}){ext}";
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }


        #region 设计器代码

        private System.ComponentModel.IContainer components = null;

        private RuleHeadBar ruleHeadBar1;
        private Label label1;
        private TextBox txtNewName;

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
            txtNewName = new TextBox();
            SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            ruleHeadBar1.BackColor = Color.LightGray;
            ruleHeadBar1.Dock = DockStyle.Top;
            ruleHeadBar1.Location = new Point(0, 0);
            ruleHeadBar1.Name = "ruleHeadBar1";
            ruleHeadBar1.Padding = new Padding(2);
            ruleHeadBar1.RuleName = "统一名称";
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
            label1.Text = "新名称";
            // 
            // txtNewName
            // 
            txtNewName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNewName.Location = new Point(125, 39);
            txtNewName.Name = "txtNewName";
            txtNewName.Size = new Size(340, 25);
            txtNewName.TabIndex = 3;
            txtNewName.TextChanged += DoRenameAllFiles;
            // 
            // SameNameRule
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtNewName);
            Controls.Add(label1);
            Controls.Add(ruleHeadBar1);
            Name = "SameNameRule";
            Size = new Size(487, 73);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
