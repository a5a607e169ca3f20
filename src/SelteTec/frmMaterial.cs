using System;
using System.Data;
using System.Windows.Forms;
using LinkCommon;

namespace SelteTec
{
    /// <summary>
    /// The FireList inventory. A row dragged from here drops as a CacheDS.FLInventoryRow, which the
    /// review grids take as the part number of the row it lands on.
    /// </summary>
    public partial class frmMaterial : Form
    {
        public frmMaterial()
        {
            InitializeComponent();
        }

        private void frmMaterial_Load(object sender, EventArgs e)
        {
            grdMaterial.DataSource = LCMain.CacheDS.FLInventory;
        }

        private void grdMaterial_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;

            DataGridView.HitTestInfo hit = grdMaterial.HitTest(e.X, e.Y);
            if (hit.RowIndex < 0) return;

            DataRowView drv = (DataRowView)grdMaterial.Rows[hit.RowIndex].DataBoundItem;
            grdMaterial.DoDragDrop(drv.Row, DragDropEffects.Copy);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
