/*
 * A modal dialog that edits one DataUpdateDetailOption. Shown copies an existing option into the
 * controls, choosing an area swaps the address choices and the allowed data categories, and OK
 * builds a new option from the controls, validates it, and closes only when validation returns no
 * messages.
 */
using MelteLin.Logics;
using MelteLin.Utils;

namespace MelteLin.Tools.SetCellValueTool
{
    public partial class OptionEditForm : Form
    {

        public OptionEditForm()
        {
            InitializeComponent();
            // 单元格地址数据源
            var dataSource = new List<KeyValuePair<ExcelArea, string>>
            {
                new KeyValuePair<ExcelArea, string>(ExcelArea.Cells,"单元格"),
                new KeyValuePair<ExcelArea, string>(ExcelArea.SheetName,"工作表名"),
                new KeyValuePair<ExcelArea, string>(ExcelArea.Header,"页眉"),
                new KeyValuePair<ExcelArea,string>(ExcelArea.Footer,"页脚"),
            };

            // 数据类型
            cboDataType.ValueMember = "Key";
            cboDataType.DisplayMember = "Value";
            // Wrapping the category list in a BindingSource lets cboExcelArea_SelectedIndexChanged
            // swap its inner DataSource later; that handler casts to BindingSource, so a plain
            // list here would make the cast throw.
            cboDataType.DataSource = new BindingSource(DataUpdateDetailOption.CellDataCtgrs, string.Empty);

            // 修改位置类型
            cboExcelArea.DisplayMember = "Value";
            cboExcelArea.ValueMember = "Key";
            cboExcelArea.DataSource = dataSource;
            cboExcelArea.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 细节配置
        /// </summary>
        public DataUpdateDetailOption? DetailOption { get; set; }

        /// <summary>
        /// 取消按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the property lets the caller tell a cancel from a confirm, even when the
            // form was opened with an existing option.
            DetailOption = null;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 确认按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 赋值
            DetailOption = new DataUpdateDetailOption()
            {
                SheetName = txtWorkSheetName.Text,
                ExcelArea = (ExcelArea)cboExcelArea.SelectedValue!,
                Address = cboAddress.SelectedValue == null ? cboAddress.Text : cboAddress.SelectedValue.ToString()!,
                DataCtgr = (CellDataCtgr)cboDataType.SelectedValue!,
                DataValue = txtValue.Text,
            };

            // 验证
            var validateMsgs = DetailOption.Validate().ToList();
            // When validation returns any message, DialogResult is left unset, so the dialog stays
            // open with the user's entries intact.
            if (validateMsgs.Any())
            {
                MessageBox.Show(string.Join("\n", validateMsgs), SoftwareInfo.SoftwareNameCnWithVer);
                return;
            }

            DialogResult = DialogResult.OK;

        }

        private void cboExcelArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The nullable cast yields null when nothing is selected; null then takes the else
            // branch and leaves the address box enabled.
            var type = cboExcelArea.SelectedValue as ExcelArea?;
            if (type is ExcelArea.Footer or ExcelArea.Header)
            {
                // Header and footer positions are offered as enum names, so Address stores a name
                // string, which Shown selects again by string.
                cboAddress.DataSource = Enum.GetNames(typeof(HeaderAndFooterPosition));
                cboAddress.DropDownStyle = ComboBoxStyle.DropDownList;
                cboAddress.Enabled = true;
            }
            else
            {
                cboAddress.DataSource = null;
                cboAddress.DropDownStyle = ComboBoxStyle.Simple;
                // A sheet-name edit needs no address, so the box is disabled; for Cells it stays
                // enabled as free text.
                cboAddress.Enabled = type != ExcelArea.SheetName;
            }

            if (type is ExcelArea.Cells)
            {
                ((BindingSource)cboDataType.DataSource).DataSource = DataUpdateDetailOption.CellDataCtgrs;
            }
            else
            {
                // 页眉、页脚、工作表名，都应该是文字，不支持公式等
                ((BindingSource)cboDataType.DataSource).DataSource = DataUpdateDetailOption.CellDataCtgrsWithoutFormular;
            }
        }

        private void OptionEditForm_Shown(object sender, EventArgs e)
        {
            if (DetailOption != null)
            {
                // 配置项赋值
                txtWorkSheetName.Text = DetailOption.SheetName;
                // 区域、数据类型使用 Key
                cboExcelArea.SelectedValue = DetailOption.ExcelArea;
                // Assigning ExcelArea above runs the area handler first, so cboAddress already
                // holds the enum list or free-text mode, and cboDataType the matching categories,
                // before the address and category are set.
                if (DetailOption.ExcelArea is ExcelArea.Header or ExcelArea.Footer)
                {
                    cboAddress.SelectedItem = DetailOption.Address;
                }
                else
                {
                    // Cell and sheet-name addresses are free text, so they go into Text rather
                    // than the selection.
                    cboAddress.Text = DetailOption.Address;
                }
                cboDataType.SelectedValue = DetailOption.DataCtgr;
                txtValue.Text = DetailOption.DataValue;
            }
        }
    }
}
