namespace MelteLin.Tools
{
    partial class EditAssistTool
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            lblTitle = new System.Windows.Forms.Label();
            panelHeader = new System.Windows.Forms.Panel();
            btnSwitchMode = new System.Windows.Forms.Button();
            panelBody = new System.Windows.Forms.Panel();
            flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            lblTips = new System.Windows.Forms.Label();
            panelHeader.SuspendLayout();
            panelBody.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.8F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(4, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(858, 45);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Excel编辑辅助工具";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
            panelHeader.Controls.Add(btnSwitchMode);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            panelHeader.Location = new System.Drawing.Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            panelHeader.Size = new System.Drawing.Size(1177, 55);
            panelHeader.TabIndex = 1;
            // 
            // btnSwitchMode
            // 
            btnSwitchMode.Dock = System.Windows.Forms.DockStyle.Right;
            btnSwitchMode.Location = new System.Drawing.Point(1053, 5);
            btnSwitchMode.Name = "btnSwitchMode";
            btnSwitchMode.Size = new System.Drawing.Size(120, 45);
            btnSwitchMode.TabIndex = 1;
            btnSwitchMode.Text = "悬浮条模式";
            btnSwitchMode.UseVisualStyleBackColor = true;
            btnSwitchMode.Click += btnSwitchMode_Click;
            // 
            // panelBody
            // 
            panelBody.Controls.Add(flowLayoutPanelMain);
            panelBody.Controls.Add(panel1);
            panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            panelBody.Location = new System.Drawing.Point(0, 55);
            panelBody.Name = "panelBody";
            panelBody.Size = new System.Drawing.Size(1177, 478);
            panelBody.TabIndex = 4;
            // 
            // flowLayoutPanelMain
            // 
            flowLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanelMain.Name = "flowLayoutPanelMain";
            flowLayoutPanelMain.Size = new System.Drawing.Size(1177, 406);
            flowLayoutPanelMain.TabIndex = 0;
            // 
            // panel1
            // 
            panel1.Controls.Add(lblTips);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 406);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1177, 72);
            panel1.TabIndex = 1;
            // 
            // lblTips
            // 
            lblTips.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTips.Font = new System.Drawing.Font("Microsoft YaHei UI", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            lblTips.ForeColor = System.Drawing.Color.Red;
            lblTips.Location = new System.Drawing.Point(0, 0);
            lblTips.Name = "lblTips";
            lblTips.Size = new System.Drawing.Size(1177, 72);
            lblTips.TabIndex = 0;
            lblTips.Text = "注意：";
            lblTips.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EditAssistTool
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.White;
            Controls.Add(panelBody);
            Controls.Add(panelHeader);
            Name = "EditAssistTool";
            Size = new System.Drawing.Size(1177, 533);
            panelHeader.ResumeLayout(false);
            panelBody.ResumeLayout(false);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.ComboBox cboHighlight;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMain;
        private System.Windows.Forms.Button btnSwitchMode;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTips;
    }
}
