/*
 * Rename rule that changes letter case, either on the name part only or, when the extension box is
 * checked, on the whole file name. A change to either control calls the base DoRenameAllFiles.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZendaDex.Com.MyWinform;

namespace BravaTor.tools.ComRenameRules
{
    public partial class ChangeCaseRule : BravaTor.tools.ComRenameRules.RenameRuleBase
    {
        public ChangeCaseRule() : base()
        {
            InitializeComponent();

            this.RuleHeadBar = ruleHeadBar1;
            // SelectedIndexChanged is already wired in InitializeComponent, so setting index 0
            // here runs DoRenameAllFiles once during construction.
            cbCase.SelectedIndex = 0;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            // 不含扩展名时只修改文件名部分
            string fn = chkWithExtension.Checked ? fileName : Path.GetFileNameWithoutExtension(fileName);
            string ext = chkWithExtension.Checked ? string.Empty : Path.GetExtension(fileName);

            // Cases match the item text, so an item renamed in InitializeComponent without
            // changing these labels leaves names unchanged.
            switch (cbCase.SelectedItem as string)
            {
                case "全部大写":
                    fn = fn.ToUpper();
                    break;
                case "全部小写":
                    fn = fn.ToLower();
                    break;
                case "首字母大写":
                    // Example: "mY FILE.TXT" with the extension box unchecked becomes "My
                    // file.TXT". An empty name is returned as is, because Substring(0, 1) would
                    // throw.
                    fn = fn.Length == 0 ? fn : fn.Substring(0, 1).ToUpper() + fn.Substring(1).ToLower();
                    break;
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
        private ComboBox cbCase;
        private CheckBox chkWithExtension;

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
            cbCase = new ComboBox();
            chkWithExtension = new CheckBox();
            SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            ruleHeadBar1.BackColor = Color.LightGray;
            ruleHeadBar1.Dock = DockStyle.Top;
            ruleHeadBar1.Location = new Point(0, 0);
            ruleHeadBar1.Name = "ruleHeadBar1";
            ruleHeadBar1.Padding = new Padding(2);
            ruleHeadBar1.RuleName = "修改大小写";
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
            label1.Text = "修改方式";
            // 
            // cbCase
            // 
            cbCase.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCase.FormattingEnabled = true;
            cbCase.Items.AddRange(new object[] { "全部大写", "全部小写", "首字母大写" });
            cbCase.Location = new Point(125, 40);
            cbCase.Name = "cbCase";
            cbCase.Size = new Size(200, 23);
            cbCase.TabIndex = 3;
            cbCase.SelectedIndexChanged += DoRenameAllFiles;
            // 
            // chkWithExtension
            // 
            chkWithExtension.AutoSize = true;
            chkWithExtension.Location = new Point(345, 42);
            chkWithExtension.Name = "chkWithExtension";
            chkWithExtension.Size = new Size(104, 19);
            chkWithExtension.TabIndex = 4;
            chkWithExtension.Text = "包括扩展名";
            chkWithExtension.UseVisualStyleBackColor = true;
            chkWithExtension.CheckedChanged += DoRenameAllFiles;
            // 
            // ChangeCaseRule
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chkWithExtension);
            Controls.Add(cbCase);
            Controls.Add(label1);
            Controls.Add(ruleHeadBar1);
            Name = "ChangeCaseRule";
            Size = new Size(487, 73);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
