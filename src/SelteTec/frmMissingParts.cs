using System;
using System.Data;
using System.Windows.Forms;

namespace SelteTec
{
    /// <summary>
    /// The parts of one list area that are missing from the parts book.
    /// </summary>
    public partial class frmMissingParts : Form
    {
        public frmMissingParts(ListExport list, string jobNumber, int listAreaID)
        {
            InitializeComponent();

            DataView badItems = new DataView(list.CurrentCYVEVIAListDS.BadItems);
            badItems.RowFilter = "JobNumber='" + jobNumber.Replace("'", "''") + "' and ListAreaID=" + listAreaID;
            grdParts.DataSource = badItems;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
