/*
 * Shows a modal confirmation before files are modified: a fixed red warning about backups and
 * possible corruption, plus a caller-supplied blue message describing the change, and reports OK
 * or Cancel. Callers can use the static ShowDialog(message), which builds the dialog, shows it
 * modally and disposes it when it closes. The title bar has no control box, so the two buttons are
 * the intended way to answer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelteLin.Forms
{
    public class FileEditConfirmDialog : Form
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Button btnCancel;
        private Button btnOK;
        private Label lblWarningMsg;
        private Label lblModifyContent;

        public FileEditConfirmDialog()
        {
            InitializeComponent();
            // Replaces the designer's title at runtime so the software's Chinese name is appended
            // to it.
            this.Text = "文件修改警告 - " + Utils.SoftwareInfo.SoftwareNameCn;
            lblWarningMsg.Text = "即将对您的文件进行修改，在修改前请备份好原文件。\r\n\r\nExcel文件情况非常多且复杂，批量修改文件具有一定的不可控性，有一定的几率可能会导致文件损坏。\r\n\r\n本软件对文件损坏造成的损失不承担任何责任。";
        }

        /// <summary>
        /// Chaining to the parameterless constructor runs InitializeComponent first, so
        /// lblModifyContent exists before its text is set.
        /// </summary>
        public FileEditConfirmDialog(string message) : this()
        {
            lblModifyContent.Text = message;
        }

        /// <summary>
        /// 确认按钮点击
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 设置对话框结果并关闭
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮点击
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 设置对话框结果并关闭
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 显示对话框并返回结果
        /// </summary>
        /// <returns>用户选择的结果</returns>
        public static DialogResult ShowDialog(string message)
        {
            using FileEditConfirmDialog dialog = new FileEditConfirmDialog(message);
            // Blocks until a button sets DialogResult, which closes the modal form and becomes the
            // value returned here.
            return dialog.ShowDialog();
        }

        /// <summary>
        /// 释放资源
        /// </summary>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            btnCancel = new Button();
            btnOK = new Button();
            lblWarningMsg = new Label();
            lblModifyContent = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnCancel);
            groupBox1.Controls.Add(btnOK);
            groupBox1.Dock = DockStyle.Bottom;
            groupBox1.Location = new Point(0, 361);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(10, 8, 10, 8);
            groupBox1.Size = new Size(800, 89);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            btnCancel.Dock = DockStyle.Left;
            btnCancel.Location = new Point(10, 28);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(178, 53);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOK
            // 
            btnOK.Dock = DockStyle.Right;
            btnOK.Location = new Point(612, 28);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(178, 53);
            btnOK.TabIndex = 0;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // lblWarningMsg
            // 
            lblWarningMsg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblWarningMsg.Font = new Font("Segoe UI", 13.8F, FontStyle.Bold, GraphicsUnit.Point);
            lblWarningMsg.ForeColor = Color.Red;
            lblWarningMsg.Location = new Point(26, 23);
            lblWarningMsg.Name = "lblWarningMsg";
            lblWarningMsg.Size = new Size(745, 220);
            lblWarningMsg.TabIndex = 1;
            lblWarningMsg.Text = "固定警告信息";
            // 
            // lblModifyContent
            // 
            lblModifyContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblModifyContent.Font = new Font("Segoe UI", 10.8F, FontStyle.Bold, GraphicsUnit.Point);
            lblModifyContent.ForeColor = Color.Blue;
            lblModifyContent.Location = new Point(25, 260);
            lblModifyContent.Name = "lblModifyContent";
            lblModifyContent.Size = new Size(746, 90);
            lblModifyContent.TabIndex = 2;
            lblModifyContent.Text = "可变提示信息。";
            // 
            // FileEditConfirmDialog
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            ControlBox = false;
            Controls.Add(lblModifyContent);
            Controls.Add(lblWarningMsg);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileEditConfirmDialog";
            StartPosition = FormStartPosition.CenterParent;
            Text = "文件修改警告";
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
