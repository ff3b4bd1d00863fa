/*
 * Gathers batch-fill settings from the page's controls into a BatchFillInOption, validates them
 * and hands them to BatchFillInLogic.GenerateDetailFilesAsync, which writes one detail file per
 * list-file data row from a template. _etkConfig is the state shared by every handler: GetOption
 * copies the form into it, and ShowConfigToForm copies it back onto the form. Generating and
 * saving both refresh it from the form first, so unsaved edits are always included. Loading a
 * config file replaces the whole object before the form is redrawn.
 */
using System.Windows.Forms;
using MelteLin.Logics;
using MelteLin.Utils;
using ZendaDex.Com.ObdevikControls;
using NLog;

namespace MelteLin.Tools
{
    /// <summary>
    /// 万金油工具
    /// </summary>
    public partial class BatchFillInTool : BaseToolPage
    {
        private readonly Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaced wholesale when a config file is loaded. Only its BatchFillInOption is rewritten
        /// by generate, save and clear.
        /// </summary>
        EtkConfig _etkConfig = new EtkConfig();
        public BatchFillInTool()
        {
            InitializeComponent();
            LogBoxUtils.InitDefaultStyle(rtbLog);
            lblTitle.Text = "根据一览数据批量创建每条数据的详细表单(使用模板)";
        }
        public override Panel HeadPanel => panelHeader;


        private async void btnBatchFillInForms_Click(object sender, EventArgs e)
        {
            // Runs on every click, before any message of this run is logged.
            LogBoxUtils.SetConsoleOutput(rtbLog);
            _etkConfig.BatchFillInOption = GetOption();
            // ToList runs Validate once, so Any and Join see the same messages. Any message at all
            // stops the run before anything is generated.
            var checkResult = _etkConfig.BatchFillInOption.Validate().ToList();
            if (checkResult.Any())
            {
                var msg = string.Join("\n", checkResult);
                logger.Info(msg);
                MessageBox.Show(msg, SoftwareInfo.SoftwareNameCnWithVer);
                return;
            }
            logger.Info("开始批量填表...");
            // Awaited so that the closing log line is written only after generation has finished.
            await BatchFillInLogic.GenerateDetailFilesAsync(_etkConfig.BatchFillInOption);
            logger.Info("批量填表结束");
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // Drops the menu just below the button: a 36 px high button puts it at y = 38.
            cmsForTool.Show(control, new Point(0, control.Height + 2));
        }

        private BatchFillInOption GetOption()
        {
            // Both NumericUpDown controls are limited to 1..999999999, so the decimal-to-int
            // conversion cannot overflow.
            var option = new BatchFillInOption()
            {
                ListFile = txtListFile.Text,
                ListFileWorkSheetName = txtListFileSheet.Text,
                ListFileDataStartRowNo = Convert.ToInt32(nudListFileStartRowNo.Value),
                ListFileDataRowNoStepIncrese = Convert.ToInt32(nudListFileRowNoStep.Value),
                DetailFileTemplate = txtDetailFileTemplate.Text,
                SaveToDirectory = txtSaveToDirectory.Text,
                SaveToFileNamePattern = txtSaveToFileName.Text,
            };
            foreach (DataGridViewRow row in dgvFillInFormConfig.Rows)
            {
                // Stops at the grid's placeholder new row, if one is present, so it is not read as
                // a mapping.
                if (row.IsNewRow)
                {
                    break;
                }
                // Each grid row becomes one column-or-formula to item-name mapping. A cell the
                // user never edited gives null here.
                option.DetailOption.Add(new BatchFillInItemOption()
                {
                    ListFileColumnNameOrFormular = (string)row.Cells[colColumn.Index].Value!,
                    ItemName = (string)row.Cells[colVarName.Index].Value!,

                });
            }
            return option;
        }

        private void ShowConfigToForm()
        {
            var config = _etkConfig.BatchFillInOption;
            txtListFile.Text = config?.ListFile;
            txtListFileSheet.Text = config?.ListFileWorkSheetName;
            // Falls back to 1 when no option is set. The assigned value must lie within
            // 1..999999999, or NumericUpDown throws.
            nudListFileStartRowNo.Value = config?.ListFileDataStartRowNo ?? 1;
            nudListFileRowNoStep.Value = config?.ListFileDataRowNoStepIncrese ?? 1;
            txtDetailFileTemplate.Text = config?.DetailFileTemplate;
            txtSaveToDirectory.Text = config?.SaveToDirectory;
            txtSaveToFileName.Text = config?.SaveToFileNamePattern;
            // Cleared first so that reloading replaces the mappings instead of appending to them.
            dgvFillInFormConfig.Rows.Clear();
            if (config?.DetailOption != null)
            {
                foreach (var item in config.DetailOption)
                {
                    dgvFillInFormConfig.Rows.Add(
                        item.ListFileColumnNameOrFormular,
                        item.ItemName
                    );
                }
            }

            return;
        }


        private void tsmiOpenConfig_Click(object sender, EventArgs e)
        {
            string? filePath = DialogUtils.ShowOpenConfigDialog();
            if (!string.IsNullOrEmpty(filePath))
            {
                // A null result leaves both the current config and the form unchanged.
                EtkConfig? config = EtkConfig.Load(filePath);
                if (config != null)
                {
                    _etkConfig = config;
                    ShowConfigToForm();
                }
            }
        }

        private void tsmiSaveConfig_Click(object sender, EventArgs e)
        {
            string? filePath = DialogUtils.ShowSaveConfigDialog();
            if (!string.IsNullOrEmpty(filePath))
            {
                // Copies the form into the config before saving, so the file matches what is on
                // screen.
                _etkConfig.BatchFillInOption = GetOption();
                _etkConfig.Save(filePath);
            }
        }

        private void tsmiClearConfig_Click(object sender, EventArgs e)
        {
            // Resets only the batch-fill part of the config, then redraws the form and empties the
            // log.
            _etkConfig.BatchFillInOption = new BatchFillInOption();
            ShowConfigToForm();
            rtbLog.Clear();
        }

        private void btnSelectListFile_Click(object sender, EventArgs e)
        {
            // An empty path means no file was picked, and the existing text is kept.
            string filePath = DialogUtils.ShowOpenFileDialog("Excel files(*.xlsx)|*.xlsx", "请选择一览文件", "");
            if (!string.IsNullOrEmpty(filePath))
            {
                txtListFile.Text = filePath;
            }
        }

        private void btnSelectTemplateFile_Click(object sender, EventArgs e)
        {
            string filePath = DialogUtils.ShowOpenFileDialog("Excel files(*.xlsx)|*.xlsx|All files(*.*)|*.*", "请选择明细模板文件", "");
            if (!string.IsNullOrEmpty(filePath))
            {
                txtDetailFileTemplate.Text = filePath;
            }
        }

        private void btnSaveToDir_Click(object sender, EventArgs e)
        {
            string filePath = DialogUtils.ShowFolderBrowserDialog(txtSaveToDirectory.Text, "");
            if (!string.IsNullOrEmpty(filePath))
            {
                txtSaveToDirectory.Text = filePath;
            }

        }

        private void btnAddOption_Click(object sender, EventArgs e)
        {
            dgvFillInFormConfig.Rows.Add();
        }

        private void btnDelOption_Click(object sender, EventArgs e)
        {
            // Removes only the selected rows. The remaining mappings keep their order.
            DataGridViewUtils.RemoveSelectedRows(dgvFillInFormConfig);
        }
    }
}
