/*
 * Builds the main window: a tree of tool groups on the left and a panel that shows one tool page
 * at a time. Every page is created once in the constructor, wired to the shared status label,
 * progress label, progress bar and float-mode callback, and hung on a tree node. Selecting a node
 * swaps that page into the panel, and float mode shrinks the window to the selected page's header.
 * Closing the window calls DoDispose on each page that was ever shown.
 */
using AlraRen.Tools;
using BravaTor;
using BravaTor.tools;
using FileAssistant.FenratraControls;
using MelteLin.Tools;
using ZendaDex.Com.Constants;
using ZendaDex.Com.ObdevikControls;
using ZendaDex.Com.Utils;

namespace FileAssistant
{
    public class MainForm : Form
    {
        /// <summary> 显示过的工具页面，关闭时释放 </summary>
        private readonly List<BaseToolPage> _shownPages = new();

        /// <summary> 悬浮模式前的窗体位置和大小 </summary>
        private Rectangle _normalBounds;

        public MainForm()
        {
            InitializeComponent();
            Text = Constant.SoftwareName;

            // Groups and tools appear in the tree in the order of these calls and their arguments.
            AddToolGroup("文件工具",
                ("批量文件改名", new ComRenamePage()),
                ("查找重复文件", new CheckDuplicationPage()),
                ("获取文件清单", new FileListPage()),
                ("监控文件夹变化", new FileSystemWatcherPage()),
                ("快速文件搜索", new SearchFilePage()));
            AddToolGroup("Excel工具",
                ("文字搜索替换", new TextSearchTool()),
                ("数据归集", new DataCollectTool()),
                ("批量填表", new BatchFillInTool()),
                ("批量执行扩展脚本", new ExecExtensionScriptTool()),
                ("批量打印", new FilePrintTool()),
                ("Excel编辑辅助", new EditAssistTool()));
            AddToolGroup("系统工具",
                ("Win10/11系统配置", new WinConfigTool()));
            tvMenu.ExpandAll();

            // 启动时显示一次授权/试用信息
            lblStatusTips.Text = HtbGlobalData.SoftwareKeyInfo?.Message;
        }

        /// <summary>
        /// 添加工具分组，每个工具页面都需要注册后才能使用。
        /// </summary>
        private void AddToolGroup(string groupName, params (string toolName, BaseToolPage page)[] tools)
        {
            var groupNode = new MenuTreeNode(groupName);
            // Each page instance lives as long as the form, so reselecting a tool shows the same
            // instance with its inputs and results as the user left them.
            foreach (var (toolName, page) in tools)
            {
                page.NeedRegist = true;
                page.Dock = DockStyle.Fill;
                page.ProgressTips = lblProgressTips;
                page.StatusTips = lblStatusTips;
                page.ProgressBar = progressBar;
                page.SwitchFloatMode = SwitchFloatMode;
                groupNode.Nodes.Add(new MenuTreeNode(toolName) { ToolPage = page });
            }
            tvMenu.Nodes.Add(groupNode);
        }

        /// <summary>
        /// Group nodes carry no ToolPage, so clicking a group header leaves the current page in
        /// place.
        /// </summary>
        private void tvMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            var page = (e.Node as MenuTreeNode)?.ToolPage;
            if (page == null) return;

            page.ToolName = e.Node.Text;
            // Clear only detaches the previous page without disposing it, so that page can be
            // shown again later.
            panelPage.Controls.Clear();
            panelPage.Controls.Add(page);
            TopMost = page.NeedTopMost;
            // The check keeps each page in the list once, so DoDispose runs once per page at
            // close.
            if (!_shownPages.Contains(page)) _shownPages.Add(page);
            page.OnToolShow();
        }

        /// <summary>
        /// 悬浮模式：窗体只保留当前页面的标题栏；否则恢复原来的窗体。
        /// </summary>
        private void SwitchFloatMode(bool isFloatMode)
        {
            // Float mode always acts on the page of the selected node, and with no tool selected
            // the switch does nothing.
            var page = (tvMenu.SelectedNode as MenuTreeNode)?.ToolPage;
            if (page == null) return;

            tvMenu.Visible = !isFloatMode;
            statusStrip.Visible = !isFloatMode;
            if (isFloatMode)
            {
                // The bounds are saved before the border is removed, so leaving float mode puts
                // the window back at its earlier position and size.
                _normalBounds = Bounds;
                FormBorderStyle = FormBorderStyle.None;
                // The page's width and the height of its HeadPanel leave only the page's header
                // row visible.
                ClientSize = new Size(page.Width, page.HeadPanel.Height);
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                Bounds = _normalBounds;
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (var page in _shownPages)
            {
                page.DoDispose();
            }
        }

        #region 设计器代码

        private TreeView tvMenu;
        private Panel panelPage;
        private StatusStrip statusStrip;
        private ToolStripLabel lblStatusTips;
        private ToolStripLabel lblProgressTips;
        private ProgressBar progressBar;

        /// <summary>
        /// Docked controls are laid out in reverse order of addition, so statusStrip and tvMenu
        /// claim their edges first and panelPage fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            tvMenu = new TreeView();
            panelPage = new Panel();
            statusStrip = new StatusStrip();
            lblStatusTips = new ToolStripLabel();
            lblProgressTips = new ToolStripLabel();
            progressBar = new ProgressBar();
            statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // tvMenu
            // 
            tvMenu.Dock = DockStyle.Left;
            tvMenu.Font = new Font("Microsoft YaHei UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point);
            tvMenu.HideSelection = false;
            tvMenu.Name = "tvMenu";
            tvMenu.Size = new Size(220, 800);
            tvMenu.TabIndex = 0;
            tvMenu.AfterSelect += tvMenu_AfterSelect;
            // 
            // panelPage
            // 
            panelPage.Dock = DockStyle.Fill;
            panelPage.Name = "panelPage";
            panelPage.TabIndex = 1;
            // 
            // progressBar
            // 
            progressBar.Size = new Size(200, 16);
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new ToolStripItem[] { lblStatusTips, lblProgressTips, new ToolStripControlHost(progressBar) });
            statusStrip.Name = "statusStrip";
            statusStrip.TabIndex = 2;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1400, 820);
            Controls.Add(panelPage);
            Controls.Add(tvMenu);
            Controls.Add(statusStrip);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosed += MainForm_FormClosed;
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
