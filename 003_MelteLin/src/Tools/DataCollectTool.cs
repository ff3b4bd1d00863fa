/*
 * Collects values from chosen cells across a set of Excel files into one result grid. GetOption
 * turns the form's controls into an ExcelDataCollectOption, which the collect button validates and
 * passes to ExcelDataCollectLogic.CollectDataAsync, then binds the returned data to dgvData.
 * _etkConfig holds the option that is loaded or saved through the menu, and ShowConfigToForm
 * copies it back into the controls.
 */
using MelteLin.Logics;
using MelteLin.Utils;
using System.Data;

namespace MelteLin.Tools
{
	public partial class DataCollectTool : ZendaDex.Com.ObdevikControls.BaseToolPage
	{
		/// <summary>
		/// Starts empty, and is replaced only when a config file loads successfully.
		/// </summary>
		private EtkConfig _etkConfig = new EtkConfig();

		#region 初始化

		public DataCollectTool()
		{
			InitializeComponent();
			lblTitle.Text = "批量归集一批Excel文件指定位置数据到一览中";
			cboFileMatchType.DataSource = FileMatchType.All;
			// Selects the first entry of FileMatchType.All, so GetOption always finds a selected
			// match type.
			cboFileMatchType.SelectedIndex = 0;
		}

		/// <summary>
		/// 标题栏
		/// </summary>
		public override Panel HeadPanel => panelHeader;

		#endregion

		#region 页面事件


		private async void btnCollect_Click(object sender, EventArgs e)
		{
			var option = GetOption();

			// Materialised once, so that Any and Join do not enumerate the validation results
			// twice.
			var errorTexts = option.Validate().ToList();
			if (errorTexts.Any())
			{
				MessageBox.Show(string.Join("\n", errorTexts), SoftwareInfo.SoftwareNameCnWithVer);
				return;
			}

			dgvData.DataSource = await ExcelDataCollectLogic.CollectDataAsync(option);
		}

		#endregion



		#region 工具方法

		/// <summary>
		/// 获取界面中的选项信息
		/// </summary>
		/// <returns></returns>
		private ExcelDataCollectOption GetOption()
		{
			var option = new ExcelDataCollectOption
			{
				CollectFromDirectory = txtExcelDir.Text,
				FileNamePattern = txtFileNamePattern.Text,
				ContainsSubDirectory = chkContainSubDir.Checked
			};

			// Wraps the typed text in wildcards for the chosen match type; for example, "report"
			// becomes "*report*" for ContainString, "report*" for StartWithString and "*report"
			// for EndWithString.
			if ((cboFileMatchType.SelectedItem as string) == FileMatchType.ContainString)
			{
				option.FileNamePattern = "*" + option.FileNamePattern + "*";
			}
			else if ((cboFileMatchType.SelectedItem as string) == FileMatchType.StartWithString)
			{
				option.FileNamePattern = option.FileNamePattern + "*";
			}
			else if ((cboFileMatchType.SelectedItem as string) == FileMatchType.EndWithString)
			{
				option.FileNamePattern = "*" + option.FileNamePattern;
			}

			foreach (DataGridViewRow row in dgvDataCollectConfig.Rows)
			{
				// Stops at the grid's placeholder row, so only real rows become settings.
				if (row.IsNewRow) break;

				// Each row becomes one setting, in grid order; a cell holding a non-string value
				// makes the cast throw.
				option.CellDataCollectSettings.Add(new CellDataCollectSetting
				{
					SheetName = (string?)row.Cells[colSheetName.Index].Value,
					CellAddress = (string?)row.Cells[colCell.Index].Value,
					ColumnTitle = (string?)row.Cells[colColumnTitle.Index].Value
				});

			}

			return option;
		}

		/// <summary>
		/// 将配置文件中的选项信息展示到界面
		/// </summary>
		private void ShowConfigToForm()
		{
			var option = _etkConfig.ExcelDataCollectOption;
			txtExcelDir.Text = option?.CollectFromDirectory;
			txtFileNamePattern.Text = option?.FileNamePattern;
			// A missing option leaves the box unchecked.
			chkContainSubDir.Checked = option?.ContainsSubDirectory ?? false;

			dgvDataCollectConfig.Rows.Clear();
			if (option?.CellDataCollectSettings != null)
			{
				foreach (var setting in option.CellDataCollectSettings)
				{
					dgvDataCollectConfig.Rows.Add(new object[] { setting.SheetName, setting.CellAddress, setting.ColumnTitle });
				}
			}
		}

		#endregion

		private void btnMenu_Click(object sender, EventArgs e)
		{
			var btn = (Control)sender;
			// Opens the menu 2 pixels below the button's bottom edge.
			cmsForTool.Show(btn, new Point(0, btn.Height + 2));
		}

		private void tsmiOpenConfig_Click(object sender, EventArgs e)
		{
			var file = DialogUtils.ShowOpenConfigDialog();
			if (string.IsNullOrEmpty(file))
			{
				return;
			}
			// If loading returns null, the current config and form stay unchanged.
			var etkConfig = EtkConfig.Load(file);
			if (etkConfig == null)
			{
				return;
			}
			_etkConfig = etkConfig;
			ShowConfigToForm();
		}

		private void tsmiSaveConfig_Click(object sender, EventArgs e)
		{
			var file = DialogUtils.ShowSaveConfigDialog();
			if (string.IsNullOrEmpty(file))
			{
				return;
			}
			// The current form state replaces the stored option before the file is written.
			_etkConfig.ExcelDataCollectOption = GetOption();
			_etkConfig.Save(file);
		}

		private void tsmiClearConfig_Click(object sender, EventArgs e)
		{
			_etkConfig.ExcelDataCollectOption = new ExcelDataCollectOption();
			ShowConfigToForm();
		}

		private void tsmiSaveResult_Click(object sender, EventArgs e)
		{
			// Only a bound DataTable can be saved, so nothing happens until a collection has run.
			DataTable? data = dgvData.DataSource as DataTable;
			if (data is null)
			{
				return;
			}
			string file = DialogUtils.ShowSaveFileDialog("Excel files(*.xlsx)|*.xlsx");
			if (string.IsNullOrEmpty(file))
			{
				return;
			}
			// Renames the bound table itself, so the grid's table keeps this name afterwards.
			data.TableName = "一览";
			NPoiUtils.SaveDataToFile(data, file);
		}

		private void btnSelectDirectory_Click(object sender, EventArgs e)
		{
			// The current directory text is the dialog's starting folder, and cancelling keeps it.
			var dir = DialogUtils.ShowFolderBrowserDialog(txtExcelDir.Text,"请选择数据归集源文件目录");
			if (string.IsNullOrEmpty(dir))
			{
				return;
			}
			txtExcelDir.Text = dir;
		}

		private void btnAddOption_Click(object sender, EventArgs e)
		{
			dgvDataCollectConfig.Rows.Add();
		}

		private void btnDelOption_Click(object sender, EventArgs e)
		{
			dgvDataCollectConfig.RemoveSelectedRows();
		}

        private void dgvDataCollectConfig_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
