/*
 * Switches the Windows 11 context menu between the classic and default styles by editing the
 * current user's registry. The classic button creates the CLSID's InprocServer32 subkey with an
 * empty default value, and the default button deletes the whole CLSID key tree. Each button then
 * reports in StatusTips that Explorer must restart before the change shows.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using ZendaDex.Com.ObdevikControls;

namespace AlraRen.Tools
{
    public partial class WinConfigTool : BaseToolPage
    {
        public WinConfigTool()
        {
            InitializeComponent();
            lblTitle.Text = @"Win10/11系统配置优化工具";
        }

        public override Panel HeadPanel => panelHeader;

        /// <summary>
        /// Win11右键菜单对应的注册表项（当前用户）
        /// </summary>
        public const string Win11ContextMenuKey = @"Software\Classes\CLSID\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}";

        private void btnClassicContextMenu_Click(object sender, System.EventArgs e)
        {
            // InprocServer32 的默认值为空时，Win11 显示经典右键菜单
            using (var key = Registry.CurrentUser.CreateSubKey(Win11ContextMenuKey + @"\InprocServer32"))
            {
                // An empty value name writes the key's default value; CreateSubKey opens an
                // existing key, so repeated clicks just rewrite it.
                key.SetValue("", "");
            }
            StatusTips.Text = "已恢复经典右键菜单，重启资源管理器后生效。";
        }

        private void btnDefaultContextMenu_Click(object sender, System.EventArgs e)
        {
            // Passing false means a missing key is ignored rather than throwing, so this also
            // works when the classic menu was never set.
            Registry.CurrentUser.DeleteSubKeyTree(Win11ContextMenuKey, false);
            StatusTips.Text = "已恢复Win11默认右键菜单设置，重启资源管理器后生效。";
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblTitle = new Label();
            panelHeader = new Panel();
            panelBody = new Panel();
            gbWin11ContextMenu = new GroupBox();
            btnClassicContextMenu = new Button();
            btnDefaultContextMenu = new Button();
            panelHeader.SuspendLayout();
            panelBody.SuspendLayout();
            gbWin11ContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(4, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(512, 45);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Win10/11系统配置优化工具";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new System.Drawing.Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new Padding(4, 5, 4, 5);
            panelHeader.Size = new System.Drawing.Size(1177, 55);
            panelHeader.TabIndex = 1;
            // 
            // panelBody
            // 
            panelBody.Controls.Add(gbWin11ContextMenu);
            panelBody.Dock = DockStyle.Fill;
            panelBody.Location = new System.Drawing.Point(0, 55);
            panelBody.Name = "panelBody";
            panelBody.Size = new System.Drawing.Size(1177, 698);
            panelBody.TabIndex = 4;
            // 
            // gbWin11ContextMenu
            // 
            gbWin11ContextMenu.Controls.Add(btnDefaultContextMenu);
            gbWin11ContextMenu.Controls.Add(btnClassicContextMenu);
            gbWin11ContextMenu.Location = new System.Drawing.Point(13, 6);
            gbWin11ContextMenu.Name = "gbWin11ContextMenu";
            gbWin11ContextMenu.Size = new System.Drawing.Size(554, 209);
            gbWin11ContextMenu.TabIndex = 0;
            gbWin11ContextMenu.TabStop = false;
            gbWin11ContextMenu.Text = "调整Win11系统配置";
            // 
            // btnClassicContextMenu
            // 
            btnClassicContextMenu.Location = new System.Drawing.Point(19, 40);
            btnClassicContextMenu.Name = "btnClassicContextMenu";
            btnClassicContextMenu.Size = new System.Drawing.Size(164, 47);
            btnClassicContextMenu.TabIndex = 0;
            btnClassicContextMenu.Text = "恢复经典右键菜单";
            btnClassicContextMenu.UseVisualStyleBackColor = true;
            btnClassicContextMenu.Click += btnClassicContextMenu_Click;
            // 
            // btnDefaultContextMenu
            // 
            btnDefaultContextMenu.Location = new System.Drawing.Point(300, 40);
            btnDefaultContextMenu.Name = "btnDefaultContextMenu";
            btnDefaultContextMenu.Size = new System.Drawing.Size(235, 52);
            btnDefaultContextMenu.TabIndex = 1;
            btnDefaultContextMenu.Text = "恢复Win11默认右键菜单设置";
            btnDefaultContextMenu.UseVisualStyleBackColor = true;
            btnDefaultContextMenu.Click += btnDefaultContextMenu_Click;
            // 
            // WinConfigTool
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(panelBody);
            Controls.Add(panelHeader);
            Name = "WinConfigTool";
            Size = new System.Drawing.Size(1177, 753);
            panelHeader.ResumeLayout(false);
            panelBody.ResumeLayout(false);
            gbWin11ContextMenu.ResumeLayout(false);
            ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Panel panelHeader;
        private Panel panelBody;
        private GroupBox gbWin11ContextMenu;
        private Button btnClassicContextMenu;
        private Button btnDefaultContextMenu;

        #endregion
    }
}
