/*
 * Lists every part number of the parts book, one row per item and size, joined with the item's
 * description and imperial size. Save first commits any pending grid edit into _parts. It then
 * takes only the modified rows and writes each through CacheDS.SetPartNumber on one shared
 * connection. Finally it accepts the changes so the same edits are not written twice.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using LinkCommon;
using LinkCommon.Datasets;
using Teldazo.Access;

namespace SelteTec
{
    /// <summary>
    /// The parts book's part numbers by item and size. Save writes the changed part numbers back
    /// to the parts book.
    /// </summary>
    public partial class frmPartsBook : Form
    {
        /// <summary>
        /// The table bound to the grid; its row states tell Save which rows changed since the last
        /// save or load.
        /// </summary>
        private DataTable _parts;

        public frmPartsBook()
        {
            InitializeComponent();
        }

        private void frmPartsBook_Load(object sender, EventArgs e)
        {
            string sql = "SELECT d.ItemCode, i.Description, d.ItemSize, s.ImperialSize, d.PartNumber FROM (tblItemDetail AS d INNER JOIN tblItem AS i ON d.ItemCode = i.ItemCode) INNER JOIN tblSizeTable AS s ON d.ItemSize = s.SizeID ORDER BY i.Description, d.ItemSize";
            _parts = AccessHelper.ExecuteDataset(Options.Instance.PartsConnectionString, CommandType.Text, sql).Tables[0];

            grdParts.DataSource = _parts;
            // Only the part number is edited here; ItemSize is the key that Save needs.
            foreach (DataGridViewColumn col in grdParts.Columns)
                col.ReadOnly = col.Name != "PartNumber";
            grdParts.Columns["ItemSize"].Visible = false;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Both calls are needed before GetChanges: EndEdit commits the cell being typed in,
            // and EndCurrentEdit ends the row edit so that row counts as Modified.
            grdParts.EndEdit();
            BindingContext[_parts].EndCurrentEdit();

            DataTable changes = _parts.GetChanges(DataRowState.Modified);
            // GetChanges gives null when no row was modified, so then no connection is opened and
            // nothing is written.
            if (changes == null) return;

            using (OleDbConnection conn = new OleDbConnection(Options.Instance.PartsConnectionString))
            {
                conn.Open();
                foreach (DataRow row in changes.Rows)
                    CacheDS.SetPartNumber(conn, row["ItemCode"], row["ItemSize"], row["PartNumber"]);
            }
            // This is reached only if every write succeeded; when one throws, the rows stay
            // Modified and the next Save sends them all again.
            _parts.AcceptChanges();
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
