/*
 * Reads the search settings from the form, checks them, and runs an Excel text search or replace
 * whose matches fill the result grid. A click on Search or Replace first builds an
 * ExcelSearchOption from the controls and validates it. If it is valid, the option is stored in
 * the shared _etkConfig, and the click handler then reads it back from there to pass to
 * ExcelSearchLogic. The context menu loads, saves or clears that same config and can export the
 * grid rows to a new workbook.
 */
using ClosedXML.Excel;
using MelteLin.Forms;
using MelteLin.Logics;
using MelteLin.Utils;
using ZendaDex.Com.ObdevikControls;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelteLin.Tools
{
    public partial class TextSearchTool : BaseToolPage
    {
        public TextSearchTool()
        {
            InitializeComponent();
            // Replaces the title text set by InitializeComponent.
            lblTitle.Text = "从一批Excel文件中搜索包含指定文字内容的文件";
            // Column generation is off, so only the designer columns appear, each bound through
            // its DataPropertyName to a result property.
            dgvSearchResult.AutoGenerateColumns = false;
            cboFileMatchType.DataSource = FileMatchType.All;
            // Selects the first entry so GetOption always finds a match type.
            cboFileMatchType.SelectedIndex = 0;
        }

        /// <summary>
        /// Hands the header panel to the base page.
        /// </summary>
        public override Panel HeadPanel => panelHeader;

        private readonly ILogger logger = LogManager.GetCurrentClassLogger();
        private EtkConfig _etkConfig = new();

        /// <summary>
        /// Both the Search and Replace buttons are wired to this handler, and the sender decides
        /// which one runs.
        /// </summary>
        private async void btnSearch_Click(object sender, EventArgs e)
        {
            // ValidateInput must run first because it is what stores the fresh option in
            // _etkConfig, which is read on the next line.
            if (!ValidateInput())
            {
                return;
            }

            ExcelSearchOption? option = _etkConfig.ExcelSearchOption;
            if (sender == btnReplace)
            {
                if (FileEditConfirmDialog.ShowDialog($"即将对文件内容进行替换，由【{option.SearchText}】替换为【{option.ReplaceText}】，是否继续？") == DialogResult.Cancel)
                {
                    return;
                }
            }
            // The flag is set after the confirmation, so a cancelled replace leaves the stored
            // option unchanged.
            option.IsReplace = sender == btnReplace;
            ExcelSearchResult result = await ExcelSearchLogic.SearchTextAsync(option);

            // Binds the result list, which tsmiSaveResult_Click later casts back to
            // List<ExcelSearchAreaResult>.
            dgvSearchResult.DataSource = result.MatchAreas;
            DialogUtils.ShowMessage("文本搜索结束。");
        }

        private bool ValidateInput()
        {
            ExcelSearchOption option = GetOption();
            // On error the messages are joined one per line, and the previously stored option is
            // kept.
            var errors = option.Validate();
            if (errors.Any())
            {
                MessageBox.Show(string.Join("\n", errors), SoftwareInfo.SoftwareNameCnWithVer);
                return false;
            }

            _etkConfig.ExcelSearchOption = option;

            return true;
        }

        private ExcelSearchOption GetOption()
        {
            // A case-sensitive check means IgnoreCase is false.
            ExcelSearchOption option = new ExcelSearchOption
            {
                SearchDirectory = txtExcelDir.Text,
                ContainsSubDirectory = chkContainSubDir.Checked,
                FileNamePattern = txtFileNamePattern.Text,
                SearchText = txtSearchText.Text,
                ReplaceText = txtReplaceText.Text,
                IgnoreCase = !chkCaseSensitive.Checked
            };

            // Wraps the typed text in wildcards for the chosen match type. For example, "report"
            // becomes "*report*" for ContainString and "report*" for StartWithString, while any
            // other type keeps the text as typed.
            string? matchType = cboFileMatchType.SelectedItem as string;
            if (matchType == FileMatchType.ContainString)
            {
                option.FileNamePattern = $"*{option.FileNamePattern}*";
            }
            else if (matchType == FileMatchType.StartWithString)
            {
                option.FileNamePattern = $"{option.FileNamePattern}*";
            }
            else if (matchType == FileMatchType.EndWithString)
            {
                option.FileNamePattern = $"*{option.FileNamePattern}";
            }

            // Adds one area for each ticked box, so with no box ticked SearchAreas gets nothing
            // from this method.
            if (chkCellArea.Checked)
            {
                option.SearchAreas.Add(ExcelArea.Cells);
            }
            if (chkSheetNameArea.Checked)
            {
                option.SearchAreas.Add(ExcelArea.SheetName);
            }
            if (chkCommentArea.Checked)
            {
                option.SearchAreas.Add(ExcelArea.Comment);
            }
            if (chkHeaderFooterArea.Checked)
            {
                option.SearchAreas.Add(ExcelArea.HeaderAndFooter);
            }
            if (chkShapeArea.Checked)
            {
                option.SearchAreas.Add(ExcelArea.Shapes);
            }

            return option;
        }

        private void ShowConfigToForm()
        {
            var option = _etkConfig.ExcelSearchOption;
            // With a null option, the text boxes are set to null, and the subdirectory and case
            // boxes are unticked.
            txtExcelDir.Text = option?.SearchDirectory;
            txtFileNamePattern.Text = option?.FileNamePattern;
            txtSearchText.Text = option?.SearchText;
            txtReplaceText.Text = option?.ReplaceText;
            chkContainSubDir.Checked = option?.ContainsSubDirectory ?? false;
            // Ticked only when an option exists and its IgnoreCase is false.
            chkCaseSensitive.Checked = option?.IgnoreCase == false;
            // Each area box falls back to ticked when the option is null.
            chkCellArea.Checked = option?.SearchAreas.Contains(ExcelArea.Cells) ?? true;
            chkSheetNameArea.Checked = option?.SearchAreas.Contains(ExcelArea.SheetName) ?? true;
            chkCommentArea.Checked = option?.SearchAreas.Contains(ExcelArea.Comment) ?? true;
            chkHeaderFooterArea.Checked = option?.SearchAreas.Contains(ExcelArea.HeaderAndFooter) ?? true;
            chkShapeArea.Checked = option?.SearchAreas.Contains(ExcelArea.Shapes) ?? true;
        }

        private void dgvSearchResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index means a header cell was clicked.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            if (dgvSearchResult.Columns[e.ColumnIndex] == colFileName &&
                dgvSearchResult[e.ColumnIndex, e.RowIndex].Value != null)
            {
                try
                {
                    // 文件名列双击  打开文件
                    string path = ((string)dgvSearchResult[e.ColumnIndex, e.RowIndex].Value).Replace("\"", "");
                    // Any quotes are removed first and the path is then wrapped in one pair, so
                    // explorer gets it as a single argument even with spaces.
                    Process.Start("explorer.exe", $"\"{path}\"");
                }
                catch (Exception exc)
                {
                    // A failure to open the file is only logged, so the grid stays usable.
                    logger.Error(exc);
                }
            }
        }

        private void btnSelectDirectory_Click(object sender, EventArgs e)
        {
            fbdMain.Description = "请选择待搜索文件目录";
            // Starts the dialog at the typed directory, and the box is overwritten only when the
            // user confirms with OK.
            fbdMain.SelectedPath = txtExcelDir.Text;

            var result = fbdMain.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtExcelDir.Text = fbdMain.SelectedPath;
            }
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
            var btn = ((Control)sender);
            // Opens the menu just below the button, two pixels under its bottom edge.
            cmsForTool.Show(btn, new Point(0, btn.Height + 2));
        }

        private void tsmiOpenConfig_Click(object sender, EventArgs e)
        {
            string file = DialogUtils.ShowOpenConfigDialog();
            if (!string.IsNullOrEmpty(file))
            {
                // The current config is replaced and shown only when a file was chosen and Load
                // returns a config.
                EtkConfig? config = EtkConfig.Load(file);
                if (config != null)
                {
                    _etkConfig = config;
                    ShowConfigToForm();
                }
            }
        }

        private void tsmiSaveConfig_Click(object sender, EventArgs e)
        {
            string file = DialogUtils.ShowSaveConfigDialog();
            if (!string.IsNullOrEmpty(file))
            {
                // Saves what the form shows now, taken through GetOption without validation.
                _etkConfig.ExcelSearchOption = GetOption();
                _etkConfig.Save(file);
            }
        }

        private void tsmiSaveResult_Click(object sender, EventArgs e)
        {
            // Nothing is exported until a search has bound results.
            if (dgvSearchResult.DataSource == null)
            {
                return;
            }

            string file = DialogUtils.ShowSaveFileDialog("Excel files(*.xlsx)|*.xlsx", "", "");
            if (!string.IsNullOrEmpty(file))
            {
                using XLWorkbook wb = ClosedXmlUtils.CreateWorkbook();
                IXLWorksheet sh = wb.AddWorksheet("搜索结果");

                IXLRow row = sh.Row(1);
                row.Cell(1).Value = "工作簿名";
                row.Cell(2).Value = "工作表名";
                row.Cell(3).Value = "匹配区域";
                row.Cell(4).Value = "位置";
                row.Cell(5).Value = "原文";

                var searchResult = (List<ExcelSearchAreaResult>)dgvSearchResult.DataSource;
                // Row 1 holds the headers, and rIdx is incremented before each write, so the first
                // result lands in row 2.
                int rIdx = 1;
                foreach (var area in searchResult)
                {
                    rIdx++;
                    row = sh.Row(rIdx);
                    row.Cell(1).Value = area.WorkBook;
                    row.Cell(2).Value = area.SheetName;
                    row.Cell(3).Value = area.DisplayMatchArea;
                    row.Cell(4).Value = area.Address;
                    row.Cell(5).Value = area.FullText;
                }

                wb.SaveAs(file);
            }
        }

        private void tsmiClearConfig_Click(object sender, EventArgs e)
        {
            // Resets the stored option and then pushes the defaults back onto the controls.
            _etkConfig.ExcelSearchOption = new ExcelSearchOption();
            ShowConfigToForm();
            // Rows.Clear is only allowed on an unbound grid, so a bound grid is emptied by
            // dropping its data source instead.
            if (dgvSearchResult.DataSource != null)
            {
                dgvSearchResult.DataSource = null;
            }
            else
            {
                dgvSearchResult.Rows.Clear();
            }
        }
    }
}
