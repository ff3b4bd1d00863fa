/*
 * Rename rule that keeps a slice of the name part, chosen by a one-based start and a length, and
 * appends the original extension. Both up-down boxes call the base DoRenameAllFiles when their
 * value changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZendaDex.Com.MyWinform;

namespace BravaTor.tools.ComRenameRules
{
    public partial class SubStringRule : BravaTor.tools.ComRenameRules.RenameRuleBase
    {
        public SubStringRule() : base()
        {
            InitializeComponent();

            this.RuleHeadBar = ruleHeadBar1;
        }

        public override string RenameFile(int fileIdx, string fileName)
        {
            string fn = Path.GetFileNameWithoutExtension(fileName);
            string ext = Path.GetExtension(fileName);

            // 从第N个字符起截取M个字符，超出文件名长度的部分不计
            int start = Math.Min((int)nudStart.Value - 1, fn.Length);
            // Clamping start to the name length, and length to what remains, keeps Substring in
            // range. Example: "report2024.pdf" with start 3 and length 4 gives start 2 and length
            // min(4, 8) = 4, so "port.pdf". Start 5 on "ab.txt" yields ".txt".
            int length = Math.Min((int)nudLength.Value, fn.Length - start);
            return fn.Substring(start, length) + ext;
        }

        private void DoRenameAllFiles(object sender, EventArgs e)
        {
            DoRenameAllFiles();
        }


        #region 设计器代码

        private System.ComponentModel.IContainer components = null;

        private RuleHeadBar ruleHeadBar1;
        private Label label1;
        private NumericUpDown nudStart;
        private Label label2;
        private NumericUpDown nudLength;
        private Label label3;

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
            nudStart = new NumericUpDown();
            label2 = new Label();
            nudLength = new NumericUpDown();
            label3 = new Label();
            ((ISupportInitialize)nudStart).BeginInit();
            ((ISupportInitialize)nudLength).BeginInit();
            SuspendLayout();
            // 
            // ruleHeadBar1
            // 
            ruleHeadBar1.BackColor = Color.LightGray;
            ruleHeadBar1.Dock = DockStyle.Top;
            ruleHeadBar1.Location = new Point(0, 0);
            ruleHeadBar1.Name = "ruleHeadBar1";
            ruleHeadBar1.Padding = new Padding(2);
            ruleHeadBar1.RuleName = "截取字符";
            ruleHeadBar1.Size = new Size(487, 35);
            ruleHeadBar1.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(41, 44);
            label1.Name = "label1";
            label1.Size = new Size(22, 15);
            label1.TabIndex = 2;
            label1.Text = "从第";
            // 
            // nudStart
            // 
            nudStart.Location = new Point(85, 39);
            nudStart.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudStart.Name = "nudStart";
            nudStart.Size = new Size(66, 25);
            nudStart.TabIndex = 3;
            nudStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudStart.ValueChanged += DoRenameAllFiles;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(155, 44);
            label2.Name = "label2";
            label2.Size = new Size(112, 15);
            label2.TabIndex = 2;
            label2.Text = "个字符起，截取";
            // 
            // nudLength
            // 
            nudLength.Location = new Point(275, 39);
            nudLength.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudLength.Name = "nudLength";
            nudLength.Size = new Size(66, 25);
            nudLength.TabIndex = 4;
            nudLength.Value = new decimal(new int[] { 255, 0, 0, 0 });
            nudLength.ValueChanged += DoRenameAllFiles;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(345, 44);
            label3.Name = "label3";
            label3.Size = new Size(52, 15);
            label3.TabIndex = 2;
            label3.Text = "个字符";
            // 
            // SubStringRule
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(nudLength);
            Controls.Add(nudStart);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(ruleHeadBar1);
            Name = "SubStringRule";
            Size = new Size(487, 73);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
