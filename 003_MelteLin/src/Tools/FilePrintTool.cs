/*
 * Builds an OfficePrintOption from the page's controls, validates it, and passes it to
 * OfficePrintLogic.PrintFilesAsync, with log output shown in rtbLog. The two match-type combo
 * boxes turn the raw file-name and sheet keywords into wildcard patterns. The radio buttons decide
 * which inputs are enabled: the copy count for direct printing, and the PDF folder for PDF output.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NLog;
using MelteLin.Logics;
using MelteLin.Utils;

using ZendaDex.Com.ObdevikControls;

namespace MelteLin.Tools {
    public partial class FilePrintTool : BaseToolPage {
        private readonly ILogger logger = LogManager.GetCurrentClassLogger();
        public FilePrintTool() {
            InitializeComponent();
            LogBoxUtils.InitDefaultStyle(this.rtbLog);
            lblTitle.Text = "批量打印";
            // Both combo boxes bind to FileMatchType.All, and GetOption compares their selected
            // strings with its ContainString, StartWithString and EndWithString values.
            cboFileMatchType.DataSource = FileMatchType.All;
            cboFileMatchType.SelectedIndex = 0;
            cboSheetMatchType.DataSource = FileMatchType.All;
            cboSheetMatchType.SelectedIndex = 0;
        }
        public override Panel HeadPanel => this.panelHeader;
        OfficePrintOption GetOption() {
            // The designer sets the copy spinner's minimum and initial value to 1, so PrintCount
            // starts from at least 1. Both keywords are copied raw here and wrapped below.
            OfficePrintOption option = new OfficePrintOption {
                SourceFilesDirectory = txtExcelDir.Text,
                FileNamePattern = this.txtFileNamePattern.Text,
                ContainsSubDirectory = this.chkContainSubDir.Checked,
                PrintType = this.rdoPrintToPdf.Checked ? PrintType.Pdf : PrintType.Print,
                PrintCount = Convert.ToInt32(this.nudCount.Value),
                PrintSheetName = this.txtSheetName.Text,
                PdfSaveToDirectory = this.txtPdfSaveTo.Text
            };
            // Any other selected item leaves the keyword unwrapped. Example: "报表" with "包含指定文字" becomes "*报表*".
            if (this.cboFileMatchType.SelectedItem as string == FileMatchType.ContainString) {
                option.FileNamePattern = $"*{option.FileNamePattern}*";
            } else if (this.cboFileMatchType.SelectedItem as string == FileMatchType.StartWithString) {
                option.FileNamePattern = $"{option.FileNamePattern}*";
            } else if (this.cboFileMatchType.SelectedItem as string == FileMatchType.EndWithString) {
                option.FileNamePattern = $"*{option.FileNamePattern}";
            }
            // The sheet keyword is wrapped the same way as the file name. For example, "Sheet"
            // with StartWithString becomes "Sheet*".
            if (this.cboSheetMatchType.SelectedItem as string == FileMatchType.ContainString) {
                option.PrintSheetName = $"*{option.PrintSheetName}*";
            } else if (this.cboSheetMatchType.SelectedItem as string == FileMatchType.StartWithString) {
                option.PrintSheetName = $"{option.PrintSheetName}*";
            } else if (this.cboSheetMatchType.SelectedItem as string == FileMatchType.EndWithString) {
                option.PrintSheetName = $"*{option.PrintSheetName}";
            }
            return option;
        }
        private void btnSelectDirectory_Click(object sender, EventArgs e) {
            var dir = DialogUtils.ShowFolderBrowserDialog(txtExcelDir.Text, "请选择打印文件目录");
            // An empty result from the dialog leaves the current path as it was.
            if (!string.IsNullOrEmpty(dir)) {
                this.txtExcelDir.Text = dir;
            }
        }
        private async void btnPrint_Click(object sender, EventArgs e) {
            // Output is routed to the log box before validation so that validation errors also
            // show up there.
            LogBoxUtils.SetConsoleOutput(this.rtbLog);
            var option = GetOption();
            var reasons = option.Validate().ToList();
            // If there is any validation reason, nothing is printed. Each reason is logged as an
            // error.
            if (reasons.Any()) {
                foreach (string reason in reasons) {
                    this.logger.Error(reason);
                }
                return;
            }
            logger.Info("开始打印...");
            // Awaiting the call means "打印结束" is logged only after PrintFilesAsync completes.
            await OfficePrintLogic.PrintFilesAsync(option);
            logger.Info("打印结束。");
        }

        private void rdoPrint_CheckedChanged(object sender, EventArgs e) {
            // Both radio buttons use this handler. Because the state depends only on
            // rdoPrint.Checked, the result is the same whichever button raised the event.
            this.nudCount.Enabled = this.rdoPrint.Checked;
            this.txtPdfSaveTo.Enabled = !this.rdoPrint.Checked;
            this.btnFolderSaveTo.Enabled = !this.rdoPrint.Checked;
        }

        private void btnFolderSaveTo_Click(object sender, EventArgs e) {
            var dir = DialogUtils.ShowFolderBrowserDialog(txtPdfSaveTo.Text, "请选择PDF文件保存目录");
            if (!string.IsNullOrEmpty(dir)) {
                this.txtPdfSaveTo.Text = dir;
            }
        }
    }
}
