/*
 * Shows one item of the parts book. On load it opens one connection from
 * Options.Instance.PartsConnectionString and reads the item's code and description into the label.
 * On the same connection it fills the read-only grid with each size and its part number, ordered
 * by ItemSize. Both queries go through ItemQuery, which binds the item code given to the
 * constructor.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using LinkCommon;

namespace SelteTec
{
    /// <summary>
    /// One item of the parts book with its sizes and part numbers.
    /// </summary>
    public partial class frmPart : Form
    {
        private int _itemCode;

        public frmPart(int itemCode)
        {
            InitializeComponent();
            _itemCode = itemCode;
        }

        private void frmPart_Load(object sender, EventArgs e)
        {
            using (OleDbConnection conn = new OleDbConnection(Options.Instance.PartsConnectionString))
            {
                conn.Open();
                // If no row matches the code, the label keeps its designer text "Item".
                DataTable item = ItemQuery(conn, "SELECT ItemCode, Description FROM tblItem WHERE ItemCode = ?");
                if (item.Rows.Count > 0)
                    lblItem.Text = item.Rows[0]["ItemCode"] + " - " + item.Rows[0]["Description"];

                grdSizes.DataSource = ItemQuery(conn, "SELECT s.ImperialSize, d.PartNumber FROM tblItemDetail AS d INNER JOIN tblSizeTable AS s ON d.ItemSize = s.SizeID WHERE d.ItemCode = ? ORDER BY d.ItemSize");
            }
        }

        private DataTable ItemQuery(OleDbConnection conn, string sql)
        {
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            // OleDb binds parameters by position, not by name, so the single ? in each query takes
            // _itemCode whatever name is given here.
            cmd.Parameters.AddWithValue("@ItemCode", _itemCode);
            DataTable table = new DataTable();
            new OleDbDataAdapter(cmd).Fill(table);
            return table;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
