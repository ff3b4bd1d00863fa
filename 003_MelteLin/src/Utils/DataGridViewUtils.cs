/*
 * Grid helper that deletes the selected rows once the user confirms.
 */
using System.Windows.Forms;

namespace MelteLin.Utils
{
    public static class DataGridViewUtils
    {
        /// <summary>
        /// 删除所选行
        /// </summary>
        public static void RemoveSelectedRows(this DataGridView dgv)
        {
            // With nothing selected, the method returns without asking. The prompt's caption is
            // the title of the form hosting the grid.
            if (dgv.SelectedRows.Count == 0)
            {
                return;
            }

            if (MessageBox.Show("是否确定删除此行？", dgv.FindForm().Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    dgv.Rows.Remove(row);
                }
            }
        }
    }
}
