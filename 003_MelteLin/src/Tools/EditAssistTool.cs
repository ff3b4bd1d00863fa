/*
 * Builds a row of dropdown menus whose entries act on the cells currently selected in an open
 * Excel workbook. Most entries go through DoStringConvert, which fetches the user's selection from
 * MsExcelUtils and passes it, with an optional mode string, to a MsExcelCellDataUtils action that
 * does the work. Two highlight entries are checkable toggles that switch Excel-side modes on and
 * off, and DoDispose switches both off again. The header button moves between the normal page and
 * float mode through the base class's SwitchFloatMode. A stack of range and value pairs backs
 * ExcelUndo, which writes the latest pair back into its range.
 */
using Fenratra.Winform.Com.Utils;
using MelteLin.Logics;
using MelteLin.Tools.Dialogs;
using MelteLin.Utils;
using ZendaDex.Com.ObdevikControls;
using Microsoft.Office.Interop.Excel;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelteLin.Tools
{
    public partial class EditAssistTool : BaseToolPage
    {
        /// <summary>
        /// Each entry pairs a Range with the value it held; ExcelUndo pops the newest pair first,
        /// so the last value pushed is the first one restored.
        /// </summary>
        private Stack<KeyValuePair<Range, dynamic>> undoStack = new Stack<KeyValuePair<Range, dynamic>>();
        /// <summary>
        /// Starts false, matching the designer's button text; btnSwitchMode_Click flips it before
        /// choosing the button's text and width, so the two always agree.
        /// </summary>
        private bool isFloatMode = false;

        public EditAssistTool() : base()
        {
            InitializeComponent();

            NeedTopMost = true;
            // The designer makes the button 120 wide; 200 here is the same width
            // btnSwitchMode_Click restores when float mode ends, so the button looks the same
            // before and after a round trip.
            btnSwitchMode.Width = 200;
            lblTitle.Text = "Excel编辑辅助工具(此工具直接读取/修改打开中的Excel文件中的选中数据)";
            lblTips.Text = "注意：由于Excel的限制，通过外部程序进行的修改无法通过Ctrl+Z进行撤销，请注意备份您的文件。";

            #region 数据变换工具
            // Each AddDropdownMenu call appends a new menu to flowLayoutPanelMain, so the menus
            // appear in the order they are created here; every entry's lambda runs when that entry
            // is clicked.
            var dataConvertMenu = AddDropdownMenu("数据变换工具");
            dataConvertMenu.AddDropdownMenu("变换为大写", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.ToUpperCase);
            });
            dataConvertMenu.AddDropdownMenu("变换为小写", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.ToLowerCase);
            });
            dataConvertMenu.AddSeparator();
            dataConvertMenu.AddDropdownMenu("删除开始空白", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.TrimStart);
            });
            dataConvertMenu.AddDropdownMenu("删除末尾空白", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.TrimEnd);
            });
            dataConvertMenu.AddDropdownMenu("删除开始和末尾空白", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.Trim);
            });
            dataConvertMenu.AddDropdownMenu("删除全部空白", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.TrimAllSpace);
            });
            dataConvertMenu.AddSeparator();
            dataConvertMenu.AddDropdownMenu("将数据变换为文本", (sender, e) =>
            {
                // "@" is Excel's text number format and "General" its default format; the string
                // reaches ChangeRangeFormat as its param argument.
                DoStringConvert(MsExcelCellDataUtils.ChangeRangeFormat, "@");
            });
            dataConvertMenu.AddDropdownMenu("将数据变换为数值", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.ChangeRangeFormat, "General");
            });
            dataConvertMenu.AddDropdownMenu("将精度设为所显示的精度", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.UpdateNumberScaleByDisplay);
            });
            dataConvertMenu.AddSeparator();
            dataConvertMenu.AddDropdownMenu("对数值进行排名", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.DisplayTheOrderOfNumber);
            });
            dataConvertMenu.AddSeparator();
            dataConvertMenu.AddDropdownMenu("将手机号模糊化", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.MaskPhoneNo);
            });
            dataConvertMenu.AddDropdownMenu("将身份证号模糊化", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.MaskIdNo);
            });
            #endregion

            #region 身份证工具
            var idCardMenu = AddDropdownMenu("身份证工具");
            idCardMenu.AddDropdownMenu("根据身份证号获取籍贯", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.GetHomeTownById);
            });
            idCardMenu.AddDropdownMenu("根据身份证号获取性别", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.GetSexById);
            });
            idCardMenu.AddDropdownMenu("根据身份证号获取生日", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.GetBirthdayById);
            });
            idCardMenu.AddDropdownMenu("根据身份证号获取年龄", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.GetAgeById);
            });
            idCardMenu.AddSeparator();
            idCardMenu.AddDropdownMenu("校验正确性", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.CheckId);
            });
            idCardMenu.AddDropdownMenu("15位身份证号升级为18位", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.MigrationIdFrom15To18);
            });
            #endregion

            #region 链接工具
            var linkMenu = AddDropdownMenu("链接工具");
            linkMenu.AddDropdownMenu("将文件路径变换为链接", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.ConvertDataToLink);
            });
            #endregion

            #region 高亮显示工具
            var highlightMenu = AddDropdownMenu("高亮显示工具");
            highlightMenu.AddDropdownMenu("阅读模式(聚光灯)", (sender, e) =>
            {
                // The handler reads Checked after the click, so a checked item opens read mode and
                // an unchecked one closes it; the trailing true goes with this toggle use.
                if (sender is ToolStripMenuItem toolStripMenuItem)
                {
                    if (toolStripMenuItem.Checked) MsExcelUtils.OpenReadMode();
                    else MsExcelUtils.CloseReadMode();
                }
            }, true);
            highlightMenu.AddDropdownMenu("标示相同值", (sender, e) =>
            {
                if (sender is ToolStripMenuItem toolStripMenuItem)
                {
                    if (toolStripMenuItem.Checked) MsExcelUtils.StartMarkSameCell();
                    else MsExcelUtils.StopMarkSameCell();
                }
            }, true);

            highlightMenu.AddSeparator();

            highlightMenu.AddDropdownMenu("标注选中两行的值相同单元格", (sender, e) =>
            {
                // The four entries differ only in this string, which pairs ROW or COLUMN with SAME
                // or DIFF and is handed unchanged to HighlightTwoDataDiff as param.
                DoStringConvert(MsExcelCellDataUtils.HighlightTwoDataDiff, "ROW.SAME");
            });
            highlightMenu.AddDropdownMenu("标注选中两行的值不同单元格", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.HighlightTwoDataDiff, "ROW.DIFF");
            });
            highlightMenu.AddDropdownMenu("标注选中两列的值相同单元格", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.HighlightTwoDataDiff, "COLUMN.SAME");
            });
            highlightMenu.AddDropdownMenu("标注选中两列的值不同单元格", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.HighlightTwoDataDiff, "COLUMN.DIFF");
            });

            highlightMenu.AddSeparator();
            highlightMenu.AddDropdownMenu("标注选择区域值相同单元格", (sender, e) =>
            {
                // Same pattern as the two-row and two-column entries, but with only SAME or DIFF,
                // for HighlightSelectionAreaCell.
                DoStringConvert(MsExcelCellDataUtils.HighlightSelectionAreaCell, "SAME");
            });
            highlightMenu.AddDropdownMenu("标注选择区域值不同单元格", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.HighlightSelectionAreaCell, "DIFF");
            });


            #endregion

            #region 随机工具
            var randomMenu = AddDropdownMenu("随机工具");
            randomMenu.AddDropdownMenu("填充随机姓名", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.FillRandomPeopleName);
            });
            randomMenu.AddDropdownMenu("填充随机手机号", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.FillRandomMobileNo);
            });
            randomMenu.AddDropdownMenu("填充随机身份证号", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.FillRandomIdNo);
            });
            randomMenu.AddSeparator();
            randomMenu.AddDropdownMenu("随机调整选中行的数据顺序", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.RandomChangeRowOrder);
            });
            randomMenu.AddDropdownMenu("随机调整选中列的数据顺序", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.RandomChangeColumnOrder);
            });
            randomMenu.AddDropdownMenu("随机调整选中单元格的数据顺序", (sender, e) =>
            {
                DoStringConvert(MsExcelCellDataUtils.RandomChangeCellOrder);
            });

            randomMenu.AddSeparator();
            randomMenu.AddDropdownMenu("随机抽选工具", (sender, e) =>
            {
                // This entry does not use DoStringConvert because it reads the cells instead of
                // handing them on; a null selection ends the click with no form shown.
                var selectedCells = MsExcelUtils.GetUserSelectedCells();
                if (selectedCells == null) return;
                List<string> nameList = new List<string>();
                foreach (Range cell in selectedCells)
                {
                    // Empty cells are skipped, so a selection of A1:A3 with A2 blank yields a list
                    // of two strings.
                    if (cell.Value2 != null && cell.Value2.ToString() != null)
                        nameList.Add(cell.Value2.ToString());
                }
                RandomChooseForm randomChooseForm = new RandomChooseForm() { NameList = nameList };
                // Show rather than ShowDialog leaves the form non-modal, so the tool page stays
                // usable while it is open.
                randomChooseForm.Show();
            });
            #endregion

        }

        public override void OnToolFirstShow()
        {
            base.OnToolFirstShow();
            // Runs on first show rather than in the constructor because FindForm returns null
            // until the control sits inside a form.
            FormMoveUtils.InitPanel(flowLayoutPanelMain, this.FindForm());
        }

        private DropdownMenu AddDropdownMenu(string text)
        {
            // Every menu gets the same fixed 146 by 43 size, so the flow panel wraps them into an
            // even grid.
            var dropdownMenu = new DropdownMenu() { Size = new Size(146, 43), ToolName = text };
            flowLayoutPanelMain.Controls.Add(dropdownMenu);
            return dropdownMenu;
        }

        /// <summary>
        /// Hands panelHeader to the base class as this page's header area.
        /// </summary>
        public override Panel? HeadPanel => panelHeader;

        /// <summary>
        /// Each menu action shares this entry point; param stays null for actions that need no mode
        /// string.
        /// </summary>
        private void DoStringConvert(Action<Range, string?> function, string? param = null)
        {
            var selectedCells = MsExcelUtils.GetUserSelectedCells();
            // With no selection the method returns quietly, so an action is never called with a
            // null range.
            if (selectedCells == null) return;
            function(selectedCells, param);
        }

        private void ExcelUndo()
        {
            // Returning on an empty stack avoids Pop, which throws InvalidOperationException when
            // there is nothing to pop.
            if (!undoStack.Any())
                return;

            var item = undoStack.Pop();
            // The saved value is written back through Value2, the same property the random pick
            // reads from cells.
            item.Key.Value2 = item.Value;
        }

        private void btnSwitchMode_Click(object? sender, EventArgs e)
        {
            // The flag is flipped first, so the branch below describes the state being entered:
            // float mode gets the short restore label at width 100, normal mode the long label at
            // width 200.
            isFloatMode = !isFloatMode;
            if (isFloatMode)
            {
                btnSwitchMode.Text = "恢复";
                btnSwitchMode.Width = 100;
            }
            else
            {
                btnSwitchMode.Text = "悬浮条模式";
                btnSwitchMode.Width = 200;
            }
            // The new state is passed to the base class after the button has been updated.
            SwitchFloatMode(isFloatMode);
        }

        public override void DoDispose()
        {
            // Read mode and same-value marking are closed on every dispose, whether or not they
            // were ever switched on.
            MsExcelUtils.CloseReadMode();
            MsExcelUtils.StopMarkSameCell();
        }
    }
}
