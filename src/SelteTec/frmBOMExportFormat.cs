/*
 * Lets the user pick the BOM export file format and the ordered set of columns the export writes,
 * starting from the saved options. The constructor fills the format combo with every
 * BOMExportFormat value and splits the cached column list into chosen and available. The arrow
 * buttons move names between the two lists, and Up/Down reorder the chosen list. Nothing is
 * written back until OK, which rebuilds the options' column table in list order and saves it;
 * Cancel leaves the options as they were.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LinkCommon;

namespace SelteTec
{
    /// <summary>
    /// Chooses the BOM export file's format (CSV or TAB) and orders its columns. OK keeps them with
    /// the options.
    /// </summary>
    public partial class frmBOMExportFormat : Form
    {
        public frmBOMExportFormat()
        {
            InitializeComponent();

            foreach (BOMExportFormat format in Enum.GetValues(typeof(BOMExportFormat)))
                cboFormat.Items.Add(format);
            cboFormat.SelectedItem = Options.Instance.BOMExportFormat;

            // Chosen columns keep their saved order, and that order is the export's column order.
            foreach (DataRow row in Options.Instance.BOMExportList.Rows)
                lstChosen.Items.Add(row["ColumnName"].ToString());

            // Every column the export can write that is not chosen yet.
            foreach (DataRow row in LCMain.CacheDS.BOMExport.Rows)
            {
                string column = row["ColumnName"].ToString();
                // Names are compared as strings, so a cached name never appears in both lists,
                // while a saved name absent from the cache still shows as chosen.
                if (!lstChosen.Items.Contains(column))
                    lstAvailable.Items.Add(column);
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            MoveItem(lstAvailable, lstChosen);
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            MoveItem(lstChosen, lstAvailable);
        }

        /// <summary>
        /// The item goes to the end of the target list, so a column that is removed and then added
        /// back loses its old place. With nothing selected, nothing happens.
        /// </summary>
        private static void MoveItem(ListBox from, ListBox to)
        {
            if (from.SelectedItem == null) return;

            to.Items.Add(from.SelectedItem);
            from.Items.Remove(from.SelectedItem);
        }

        private void cmdUp_Click(object sender, EventArgs e)
        {
            Shift(-1);
        }

        private void cmdDown_Click(object sender, EventArgs e)
        {
            Shift(1);
        }

        private void Shift(int step)
        {
            int index = lstChosen.SelectedIndex;
            // Example: with 3 items, Up on index 0 gives -1 and Down on index 2 gives 3. Both are
            // out of range, so the list is left unchanged. A valid move reselects the item at its
            // new index, so repeated clicks keep moving it.
            if (index < 0 || index + step < 0 || index + step >= lstChosen.Items.Count) return;

            object item = lstChosen.Items[index];
            lstChosen.Items.RemoveAt(index);
            lstChosen.Items.Insert(index + step, item);
            lstChosen.SelectedIndex = index + step;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            DataTable list = Options.Instance.BOMExportList;
            // The table is cleared and refilled, so its row order becomes exactly the chosen
            // list's order.
            list.Rows.Clear();
            foreach (string column in lstChosen.Items)
            {
                DataRow row = list.NewRow();
                row["ColumnName"] = column;
                list.Rows.Add(row);
            }
            Options.Instance.BOMExportFormat = (BOMExportFormat)cboFormat.SelectedItem;
            Options.Instance.SaveOptions();
            Close();
        }
    }
}
