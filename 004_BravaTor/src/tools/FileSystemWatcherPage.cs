/*
 * Watches a folder chosen by the user with a FileSystemWatcher and writes each reported create,
 * delete, rename, change or error as lines in the log box. The watch button toggles _isWatching.
 * Starting first disposes any earlier watcher, then builds a new one from the folder text box and
 * subscribes only the handlers whose check boxes are ticked. It then applies the name filter and
 * subdirectory flag, and enables events last. Watcher events arrive on worker threads, so every
 * log write goes through the log box's Invoke.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Fenratra.Core;

using Fenratra.Winform.Com.FenratraControls;
using ZendaDex.Com.ObdevikControls;

namespace BravaTor.tools
{
    public class FileSystemWatcherPage : BaseToolPage
    {
        /// <summary>
        /// Null whenever nothing is being watched; StartWatchFile replaces it after disposing the
        /// old one, so at most one watcher exists at a time.
        /// </summary>
        private FileSystemWatcher _watcher;
        /// <summary>
        /// Mirrors the button label: true means the button reads as "stop".
        /// </summary>
        private bool _isWatching = false;

        /// <summary>
        /// 构造
        /// </summary>
        public FileSystemWatcherPage()
        {
            InitializeComponent();
        }

        public override Panel HeadPanel => panelHeader;

        /// <summary>
        /// 选择文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            if (fbdCheckDir.ShowDialog() == DialogResult.OK)
            {
                txtSrcDirectory.Text = fbdCheckDir.SelectedPath;
            }
        }

        /// <summary>
        /// 监控按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWatchFile_Click(object sender, EventArgs e)
        {
            // Flipped before starting, so the catch below must flip it back when the watcher
            // cannot be created.
            _isWatching = !_isWatching;

            if (_isWatching)
            {
                btnWatchFile.Text = "停止监控";
                ProgressTips.Text = "正在监控文件变化。";

                // The status text set above is overwritten with the exception message if creation
                // fails, and the page stays in the stopped state.
                try
                {
                    StartWatchFile();
                }
                catch (ArgumentException ex)
                {
                    // 文件夹为空或不存在时不开始监控
                    _isWatching = false;
                    btnWatchFile.Text = "开始监控";
                    ProgressTips.Text = ex.Message;
                }
            }
            else
            {
                btnWatchFile.Text = "开始监控";
                StopWatchFile();
                ProgressTips.Text = "监控器已停止。";
            }
        }

        /// <summary>
        /// 初始化监控器
        /// </summary>
        private void StartWatchFile()
        {
            // Releases any previous watcher first so its handlers can no longer write to the log
            // alongside the new one.
            StopWatchFile();
            // Marshals onto the log box's thread; the same pattern is used in every handler, which
            // may run off the UI thread.
            fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), "开始监控：");
            _watcher = new FileSystemWatcher(txtSrcDirectory.Text);

            // Includes attributes, size, times and security, so a single save can produce several
            // Changed entries in the log.
            _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime | NotifyFilters.Security;

            // Subscriptions are decided only here, so ticking or unticking a box while watching
            // takes effect on the next start.
            if (chkWatchCreated.Checked)
            {
                _watcher.Created += new FileSystemEventHandler(OnCreated);
            }

            if (chkWatchDeleted.Checked)
            {
                _watcher.Deleted += new FileSystemEventHandler(OnDeleted);
            }

            if (chkWatchRenamed.Checked)
            {
                _watcher.Renamed += new RenamedEventHandler(OnRenamed);
            }

            if (chkWatchChanged.Checked)
            {
                _watcher.Changed += new FileSystemEventHandler(OnChanged);
            }

            // Always subscribed regardless of the check boxes, so watcher failures such as a full
            // internal buffer are always logged.
            _watcher.Error += new ErrorEventHandler(OnError);

            // The designer default "*" matches every name; a pattern like "*.txt" limits events to
            // matching files.
            _watcher.Filter = txtFileNamePattern.Text;

            _watcher.IncludeSubdirectories = chkIncludeSubDir.Checked;
            // Enabled only after every handler and setting is in place, so no event is raised
            // under a partial configuration.
            _watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// 停止监控文件夹
        /// </summary>
        private void StopWatchFile()
        {
            // Does nothing when no watcher exists, so StartWatchFile can call it unconditionally;
            // the stop message is logged only when a watcher was actually released.
            if (_watcher != null)
            {
                // Turns off event raising before disposal so no further handler calls are started
                // for this watcher.
                _watcher.EnableRaisingEvents = false;
                _watcher.Dispose();
                _watcher = null;
                fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), "停止监控。");
            }
        }

        /// <summary>
        /// 监控文件夹，把信息输出到文本框上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnChanged(object sender, FileSystemEventArgs e)
        {
            if (e.ChangeType != WatcherChangeTypes.Changed)
            {
                return;
            }

            fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), $"修改文件：{e.FullPath}");
        }

        /// <summary>
        /// 监控文件夹创建，把信息输出到文本框上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCreated(object sender, FileSystemEventArgs e)
        {
            fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), $"创建文件：{e.FullPath}");
        }

        /// <summary>
        /// 监控文件夹删除，把信息输出到文本框上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeleted(object sender, FileSystemEventArgs e)
        {
            fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), $"删除文件：{e.FullPath}");
        }

        /// <summary>
        /// 监控文件夹文件改名，把信息输出到文本框上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRenamed(object sender, RenamedEventArgs e)
        {
            fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), "文件改名：");
            fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), $"    旧：{e.OldFullPath}");
            fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), $"    新：{e.FullPath}");
        }

        /// <summary>
        /// 监控文件夹错误，把信息输出到文本框上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnError(object sender, ErrorEventArgs e)
        {
            // The watcher object is left as is and the button keeps its state after an error is
            // logged.
            this.PrintException(e.GetException());
        }

        /// <summary>
        /// 递归打印异常信息
        /// </summary>
        /// <param name="ex"></param>
        private void PrintException(Exception ex)
        {
            // Recursion ends at a null InnerException; an exception wrapping one inner exception
            // prints two message and stack pairs.
            if (ex != null)
            {
                fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), $"错误信息：{ex.Message}");
                fenratraLogBox.Invoke(new Action<string>(fenratraLogBox.LogInformation), ex.StackTrace);
                PrintException(ex.InnerException);
            }
        }

        /// <summary>
        /// Disposes the watcher directly rather than through StopWatchFile, so no log Invoke is
        /// attempted while the page is being torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // 关闭页面时停止监控
                _watcher?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel panelTop;
        private Panel panel4;
        private Button btnSelectFolder;
        private TextBox txtSrcDirectory;
        private Label label1;
        /// <summary>
        /// Its text becomes the watcher's Filter at start.
        /// </summary>
        private TextBox txtFileNamePattern;
        private CheckBox chkIncludeSubDir;
        private Button btnWatchFile;
        private FolderBrowserDialog fbdCheckDir;
        /// <summary>
        /// The single output target for every handler and for the start and stop messages.
        /// </summary>
        private FenratraLogBox fenratraLogBox;
        private Label label2;
        private CheckBox chkWatchChanged;
        private CheckBox chkWatchRenamed;
        private CheckBox chkWatchDeleted;
        private CheckBox chkWatchCreated;
        private Panel panelHeader;
        private Label lblTitle;
        private GroupBox grpChangeLog;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panelTop = new Panel();
            panel4 = new Panel();
            chkWatchChanged = new CheckBox();
            chkWatchRenamed = new CheckBox();
            chkWatchDeleted = new CheckBox();
            chkWatchCreated = new CheckBox();
            chkIncludeSubDir = new CheckBox();
            txtFileNamePattern = new TextBox();
            label2 = new Label();
            label1 = new Label();
            txtSrcDirectory = new TextBox();
            btnSelectFolder = new Button();
            btnWatchFile = new Button();
            fenratraLogBox = new FenratraLogBox();
            fbdCheckDir = new FolderBrowserDialog();
            panelHeader = new Panel();
            lblTitle = new Label();
            grpChangeLog = new GroupBox();
            panelTop.SuspendLayout();
            panel4.SuspendLayout();
            panelHeader.SuspendLayout();
            grpChangeLog.SuspendLayout();
            SuspendLayout();
            // 
            // panelTop
            // 
            panelTop.Controls.Add(panel4);
            panelTop.Dock = DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(0, 55);
            panelTop.Margin = new Padding(3, 4, 3, 4);
            panelTop.Name = "panelTop";
            panelTop.Size = new System.Drawing.Size(1109, 133);
            panelTop.TabIndex = 0;
            // 
            // panel4
            // 
            panel4.Controls.Add(chkWatchChanged);
            panel4.Controls.Add(chkWatchRenamed);
            panel4.Controls.Add(chkWatchDeleted);
            panel4.Controls.Add(chkWatchCreated);
            panel4.Controls.Add(chkIncludeSubDir);
            panel4.Controls.Add(txtFileNamePattern);
            panel4.Controls.Add(label2);
            panel4.Controls.Add(label1);
            panel4.Controls.Add(txtSrcDirectory);
            panel4.Controls.Add(btnSelectFolder);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(0, 0);
            panel4.Margin = new Padding(3, 4, 3, 4);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(3, 4, 3, 4);
            panel4.Size = new System.Drawing.Size(1109, 133);
            panel4.TabIndex = 1;
            // 
            // chkWatchChanged
            // 
            chkWatchChanged.AutoSize = true;
            chkWatchChanged.Checked = true;
            chkWatchChanged.CheckState = CheckState.Checked;
            chkWatchChanged.Location = new System.Drawing.Point(496, 93);
            chkWatchChanged.Name = "chkWatchChanged";
            chkWatchChanged.Size = new System.Drawing.Size(91, 24);
            chkWatchChanged.TabIndex = 5;
            chkWatchChanged.Text = "修改文件";
            chkWatchChanged.UseVisualStyleBackColor = true;
            // 
            // chkWatchRenamed
            // 
            chkWatchRenamed.AutoSize = true;
            chkWatchRenamed.Checked = true;
            chkWatchRenamed.CheckState = CheckState.Checked;
            chkWatchRenamed.Location = new System.Drawing.Point(371, 92);
            chkWatchRenamed.Name = "chkWatchRenamed";
            chkWatchRenamed.Size = new System.Drawing.Size(91, 24);
            chkWatchRenamed.TabIndex = 5;
            chkWatchRenamed.Text = "文件改名";
            chkWatchRenamed.UseVisualStyleBackColor = true;
            // 
            // chkWatchDeleted
            // 
            chkWatchDeleted.AutoSize = true;
            chkWatchDeleted.Checked = true;
            chkWatchDeleted.CheckState = CheckState.Checked;
            chkWatchDeleted.Location = new System.Drawing.Point(245, 92);
            chkWatchDeleted.Name = "chkWatchDeleted";
            chkWatchDeleted.Size = new System.Drawing.Size(91, 24);
            chkWatchDeleted.TabIndex = 5;
            chkWatchDeleted.Text = "删除文件";
            chkWatchDeleted.UseVisualStyleBackColor = true;
            // 
            // chkWatchCreated
            // 
            chkWatchCreated.AutoSize = true;
            chkWatchCreated.Checked = true;
            chkWatchCreated.CheckState = CheckState.Checked;
            chkWatchCreated.Location = new System.Drawing.Point(124, 93);
            chkWatchCreated.Name = "chkWatchCreated";
            chkWatchCreated.Size = new System.Drawing.Size(91, 24);
            chkWatchCreated.TabIndex = 5;
            chkWatchCreated.Text = "创建文件";
            chkWatchCreated.UseVisualStyleBackColor = true;
            // 
            // chkIncludeSubDir
            // 
            chkIncludeSubDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkIncludeSubDir.AutoSize = true;
            chkIncludeSubDir.Checked = true;
            chkIncludeSubDir.CheckState = CheckState.Checked;
            chkIncludeSubDir.Location = new System.Drawing.Point(973, 13);
            chkIncludeSubDir.Margin = new Padding(3, 4, 3, 4);
            chkIncludeSubDir.Name = "chkIncludeSubDir";
            chkIncludeSubDir.Size = new System.Drawing.Size(121, 24);
            chkIncludeSubDir.TabIndex = 4;
            chkIncludeSubDir.Text = "包括子文件夹";
            chkIncludeSubDir.UseVisualStyleBackColor = true;
            // 
            // txtFileNamePattern
            // 
            txtFileNamePattern.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtFileNamePattern.Location = new System.Drawing.Point(124, 50);
            txtFileNamePattern.Margin = new Padding(3, 4, 3, 4);
            txtFileNamePattern.Name = "txtFileNamePattern";
            txtFileNamePattern.Size = new System.Drawing.Size(822, 27);
            txtFileNamePattern.TabIndex = 3;
            txtFileNamePattern.Text = "*";
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(7, 89);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(106, 28);
            label2.TabIndex = 2;
            label2.Text = "监控类型";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(7, 50);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(106, 28);
            label1.TabIndex = 2;
            label1.Text = "文件名";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSrcDirectory
            // 
            txtSrcDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtSrcDirectory.Location = new System.Drawing.Point(124, 12);
            txtSrcDirectory.Margin = new Padding(3, 4, 3, 4);
            txtSrcDirectory.Name = "txtSrcDirectory";
            txtSrcDirectory.Size = new System.Drawing.Size(822, 27);
            txtSrcDirectory.TabIndex = 1;
            // 
            // btnSelectFolder
            // 
            btnSelectFolder.Location = new System.Drawing.Point(7, 8);
            btnSelectFolder.Margin = new Padding(3, 4, 3, 4);
            btnSelectFolder.Name = "btnSelectFolder";
            btnSelectFolder.Size = new System.Drawing.Size(110, 35);
            btnSelectFolder.TabIndex = 0;
            btnSelectFolder.Text = "文件夹";             
            btnSelectFolder.UseVisualStyleBackColor = true;
            btnSelectFolder.Click += btnSelectFolder_Click;
            // 
            // btnWatchFile
            // 
            btnWatchFile.Dock = DockStyle.Right;
            btnWatchFile.Location = new System.Drawing.Point(981, 5);
            btnWatchFile.Margin = new Padding(3, 4, 3, 4);
            btnWatchFile.Name = "btnWatchFile";
            btnWatchFile.Size = new System.Drawing.Size(124, 45);
            btnWatchFile.TabIndex = 0;
            btnWatchFile.Text = "开始监控";
            btnWatchFile.UseVisualStyleBackColor = true;
            btnWatchFile.Click += btnWatchFile_Click;
            // 
            // fenratraLogBox
            // 
            fenratraLogBox.Dock = DockStyle.Fill;
            fenratraLogBox.Location = new System.Drawing.Point(3, 24);
            fenratraLogBox.Name = "fenratraLogBox";
            fenratraLogBox.ReadOnly = true;
            fenratraLogBox.Size = new System.Drawing.Size(1103, 664);
            fenratraLogBox.TabIndex = 3;
            fenratraLogBox.Text = "";
            fenratraLogBox.WordWrap = false;
            // 
            // fbdCheckDir
            // 
            fbdCheckDir.Description = "请选择监控文件夹";
            fbdCheckDir.ShowNewFolderButton = false;
            // 
            // panelHeader
            // 
            panelHeader.BackColor = System.Drawing.SystemColors.HotTrack;
            panelHeader.Controls.Add(btnWatchFile);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new System.Drawing.Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Padding = new Padding(4, 5, 4, 5);
            panelHeader.Size = new System.Drawing.Size(1109, 55);
            panelHeader.TabIndex = 24;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Font = new System.Drawing.Font("Microsoft YaHei UI", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(4, 5);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(531, 45);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "监控文件夹内文件变化";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpChangeLog
            // 
            grpChangeLog.Controls.Add(fenratraLogBox);
            grpChangeLog.Dock = DockStyle.Fill;
            grpChangeLog.Location = new System.Drawing.Point(0, 188);
            grpChangeLog.Margin = new Padding(3, 4, 3, 4);
            grpChangeLog.Name = "grpChangeLog";
            grpChangeLog.Padding = new Padding(3, 4, 3, 4);
            grpChangeLog.Size = new System.Drawing.Size(1109, 692);
            grpChangeLog.TabIndex = 25;
            grpChangeLog.TabStop = false;
            grpChangeLog.Text = "监控到的变化日志";
            // 
            // FileSystemWatcherPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(grpChangeLog);
            Controls.Add(panelTop);
            Controls.Add(panelHeader);
            Name = "FileSystemWatcherPage";
            Size = new System.Drawing.Size(1109, 880);
            panelTop.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panelHeader.ResumeLayout(false);
            grpChangeLog.ResumeLayout(false);
            ResumeLayout(false);


        }
        #endregion
    }
}
