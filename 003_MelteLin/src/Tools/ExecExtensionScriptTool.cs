/*
 * A tool page for running script files in bulk: it lists every *.csst file under the app's
 * ExtensionScripts folder, and the user picks scripts, gives each an argument line, and sets a
 * target directory and file-name rule. GetOption reads the controls and the selected grid rows
 * into a CSharpScriptExecuteOption, which the execute button validates and passes to
 * CSharpScriptExecuteLogic. _etkConfig is the shared state: execute, open, save and clear each
 * replace its option, and ShowConfigToForm copies that option back onto the controls and the grid
 * selection.
 */
using MelteLin.Logics;
using MelteLin.Utils;
using ZendaDex.Com.ObdevikControls;
using NLog;

namespace MelteLin.Tools {
    public partial class ExecExtensionScriptTool : BaseToolPage {
        private readonly Logger logger = LogManager.GetCurrentClassLogger();

        private readonly EtkConfig _etkConfig = new();


        #region 初始化窗体

        public ExecExtensionScriptTool() {
            InitializeComponent();

            lblTitle.Text = @"批量执行扩展脚本";
            // Index 0 makes the first entry of FileMatchType.All the default match rule.
            cboFileMatchType.DataSource = FileMatchType.All;
            cboFileMatchType.SelectedIndex = 0;
            LogBoxUtils.InitDefaultStyle(rtbLog);

            // Searches recursively under the application base directory; Directory.GetFiles throws
            // if the ExtensionScripts folder does not exist, so the page cannot be built without
            // it.
            var files = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExtensionScripts"), "*.csst", SearchOption.AllDirectories);
            foreach (var scriptFilePath in files) {
                var scriptFile = new FileInfo(scriptFilePath);
                // Values go in column order: the full path goes into the hidden colScriptFile,
                // which later serves as the key for matching rows, then the name, an empty
                // argument line and the local modification time.
                dgvScriptFile.Rows.Add(scriptFilePath, scriptFile.Name, string.Empty, scriptFile.LastWriteTimeUtc.ToLocalTime().ToString());
            }
        }

        public override Panel HeadPanel => panelHeader;

        #endregion


        #region 界面控件事件

        private void btnSelectDirectory_Click(object sender, EventArgs e) {
            var selectedFolderPath = DialogUtils.ShowFolderBrowserDialog(txtExcelDir.Text, @"请选择待批量处理文件目录");
            if (!string.IsNullOrEmpty(selectedFolderPath)) {
                txtExcelDir.Text = selectedFolderPath;
            }
        }

        /// <summary>
        /// 根据文件查找类型处理文件名格式
        /// </summary>
        /// <param name="option"></param>
        private void FormatFileNamePattern(CSharpScriptExecuteOption option) {
            // Any other type leaves the pattern as typed. With "abc", the three cases give "*abc*",
            // "abc*" and "*abc".
            if (cboFileMatchType.SelectedItem as string == FileMatchType.ContainString) {
                option.FileNamePattern = "*" + option.FileNamePattern + "*";
            } else if (cboFileMatchType.SelectedItem as string == FileMatchType.StartWithString) {
                option.FileNamePattern = option.FileNamePattern + "*";
            } else if (cboFileMatchType.SelectedItem as string == FileMatchType.EndWithString) {
                option.FileNamePattern = "*" + option.FileNamePattern;
            }
        }

        private async void btnExecute_Click(object sender, EventArgs e) {
            LogBoxUtils.SetConsoleOutput(rtbLog);
            var option = GetOption();
            // The option is stored before validation, so it is kept even when the run is refused
            // below.
            _etkConfig.CSharpScriptExecuteOption = option;
            var validateErrors = option.Validate().ToList();
            // Errors are joined one per line, logged at Info level and shown in a message box
            // titled with the host form's text, and nothing is executed.
            if (validateErrors is {Count: > 0}) {
                var msg = string.Join("\n", validateErrors);
                logger.Info(msg);
                MessageBox.Show(msg, FindForm().Text);
                return;
            }

            await CSharpScriptExecuteLogic.ExecuteCSharpScriptAsync(option);
        }

        private CSharpScriptExecuteOption GetOption() {
            var option = new CSharpScriptExecuteOption {
                ExcelDirectory = txtExcelDir.Text,
                FileNamePattern = txtFileNamePattern.Text,
                ContainsSubDirectory = chkContainSubDir.Checked
            };
            // The wildcards are added here, so the option and any saved config hold the wrapped
            // pattern, for example "*abc*", rather than the typed text.
            FormatFileNamePattern(option);
            // Only selected rows become detail options; with no selection, no scripts are added.
            foreach (DataGridViewRow row in dgvScriptFile.SelectedRows) {
                option.DetailOptions.Add(GetDetailOption(row));
            }

            return option;
        }

        private CSharpScriptExecuteDetailOption GetDetailOption(DataGridViewRow row) {
            return new CSharpScriptExecuteDetailOption {
                ScriptFile = (string) row.Cells[colScriptFile.Index].Value,
                ArgumentLine = (string) row.Cells[colScriptArgs.Index].Value
            };
        }


        #endregion


        #region 界面上方工具按钮事件

        private void ShowConfigToForm() {
            var option = _etkConfig.CSharpScriptExecuteOption;
            txtExcelDir.Text = option?.ExcelDirectory;
            txtFileNamePattern.Text = option?.FileNamePattern;
            chkContainSubDir.Checked = option?.ContainsSubDirectory ?? false;

            // Rows are matched by full path, so a configured script with no row in the grid is
            // skipped. A matched row is selected and gets its argument line, while unmatched rows
            // keep their current arguments.
            dgvScriptFile.ClearSelection();
            if (option?.DetailOptions != null) {
                foreach (var item in option.DetailOptions) {
                    foreach (DataGridViewRow row in dgvScriptFile.Rows) {
                        if ((string) row.Cells[colScriptFile.Index].Value == item.ScriptFile) {
                            row.Selected = true;
                            row.Cells[colScriptArgs.Index].Value = item.ArgumentLine;
                        }
                    }
                }
            }
        }

        private void btnMenu_Click(object sender, EventArgs e) {
            var btn = (Control) sender;
            // Opens the menu at the button's left edge, 2 pixels below its bottom.
            cmsForTool.Show(btn, new Point(0, btn.Height + 2));
        }

        private void tsmiOpenConfig_Click(object sender, EventArgs e) {
            var selectedFilePath = DialogUtils.ShowOpenConfigDialog();
            if (!string.IsNullOrEmpty(selectedFilePath)) {
                // If loading returns null, the current config and form stay as they are.
                var config = EtkConfig.Load(selectedFilePath);
                if (config != null) {
                    _etkConfig.CSharpScriptExecuteOption = config.CSharpScriptExecuteOption;
                    ShowConfigToForm();
                }
            }
        }

        private void tsmiSaveConfig_Click(object sender, EventArgs e) {
            var selectedFilePath = DialogUtils.ShowSaveConfigDialog();
            if (!string.IsNullOrEmpty(selectedFilePath)) {
                // The form is read at save time, so unsaved edits made since the last run are
                // included.
                _etkConfig.CSharpScriptExecuteOption = GetOption();
                _etkConfig.Save(selectedFilePath);
            }
        }

        private void tsmiClearConfig_Click(object sender, EventArgs e) {
            _etkConfig.CSharpScriptExecuteOption = new CSharpScriptExecuteOption();
            // Arguments are cleared here because ShowConfigToForm only writes arguments on rows
            // that match a detail option, and the new empty option matches none.
            foreach (DataGridViewRow row in dgvScriptFile.Rows) {
                row.Cells[colScriptArgs.Index].Value = string.Empty;
            }

            ShowConfigToForm();
        }


        #endregion
    }
}
