/*
 * Runs a random draw over a list of names shown in a grid. NameList fills the grid, and each pick
 * click draws only from rows whose status cell is empty, then writes the round number into the
 * rows it picked. So a name is drawn at most once until reset clears every status. _pickCount
 * numbers the rounds and is shared by pick and reset.
 */
using Fenratra.Winform.Com.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MelteLin.Tools.Dialogs
{
    public partial class RandomChooseForm : Form
    {
        public RandomChooseForm()
        {
            InitializeComponent();
            // Binds the title text box to the big title label, so the label updates as each
            // character is typed.
            txtMainTitle.DataBindings.Add("Text", lblMainTitle, "Text", true, DataSourceUpdateMode.OnPropertyChanged);
            btnPick.Enabled = false; // 默认禁用抽取按钮
        }

        /// <summary>
        /// Round counter: it goes up once per pick that finds an undrawn row and returns to zero on
        /// reset.
        /// </summary>
        private int _pickCount;

        public IEnumerable<string> NameList
        {
            set
            {
                // Rows are appended, not replaced, so setting the list twice keeps the earlier
                // names.
                foreach (string name in value)
                {
                    dgvPickSource.Rows.Add(name, "");
                }

                btnPick.Enabled = dgvPickSource.Rows.Count > 0; // 仅当列表不为空时启用抽取按钮
            }
        }

        private void btnPick_Click(object sender, EventArgs e)
        {
            List<int> allIndex = [];
            foreach (DataGridViewRow row in dgvPickSource.Rows)
            {
                if (string.IsNullOrEmpty((string)row.Cells[colPickStatus.Index].Value))
                {
                    allIndex.Add(row.Index);
                }
            }

            // When every row is already drawn, the click disables picking without starting a
            // round.
            if (!allIndex.Any())
            {
                btnPick.Enabled = false;
                return;
            }

            List<string> pickResult = [];
            Random r = new Random();
            _pickCount++;
            lblPickTitle.Text = $"第{_pickCount}轮";
            // Draws without replacement because each chosen index is removed: a round of 5 with 3
            // rows left picks all 3, then disables the button.
            for (int i = 0; i < nudPickNumber.Value; i++)
            {
                if (!allIndex.Any())
                {
                    btnPick.Enabled = false;
                    break;
                }

                // The range is a multiple of the count, so the remainder stays even: with 3 left,
                // 0..29 mod 3 gives 0, 1 or 2, ten values each.
                int number = r.Next(0, allIndex.Count * 10) % allIndex.Count;
                DataGridViewRow pickRow = dgvPickSource.Rows[allIndex[number]];
                pickResult.Add((string)pickRow.Cells[colName.Name].Value);
                pickRow.Cells[colPickStatus.Name].Value = $"第{_pickCount}轮被抽中";
                allIndex.RemoveAt(number);
            }

            lblPickResult.Text = string.Join(" ", pickResult);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Only an OK answer clears the statuses and the round counter.
            if (DialogUtils.ShowWarningMessage($"确定清空抽中内容？", "随机抽选工具") == DialogResult.OK)
            {
                _pickCount = 0; // 重置抽取轮次

                foreach (DataGridViewRow row in dgvPickSource.Rows)
                {
                    row.Cells[colPickStatus.Index].Value = string.Empty;
                }

                lblPickTitle.Text = "未开始";
                lblPickResult.Text = string.Empty;
                btnPick.Enabled = dgvPickSource.Rows.Count > 0; // 仅当列表不为空时启用抽取按钮
            }
        }

        private void btnShowOriginalList_Click(object sender, EventArgs e)
        {
            // The splitter hides and shows with the panel, and the arrow shows which way the next
            // click moves it.
            panelLeft.Visible = !panelLeft.Visible;
            splitterLeft.Visible = panelLeft.Visible;
            btnShowOriginalList.Text = panelLeft.Visible ? "←" : "→";
        }
    }
}
