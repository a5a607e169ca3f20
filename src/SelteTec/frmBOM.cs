/*
 * Lets the user review one export's job and list area. It binds text boxes and five grids to
 * binding sources taken by index from the export's dataset. Users can drop inventory rows onto a
 * grid to set a part number, double-click a row to open a part form, and open a material form. On
 * close it can push part numbers back. The three-argument constructor supplies the export and the
 * binding sources that Load, the properties and every handler read, so the parameterless one alone
 * leaves _dataSources null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using LinkCommon.Datasets;

namespace SelteTec
{
    public partial class frmBOM : Form
    {
        /// <summary>
        /// Indexes used here: 0 job fields, 1 list areas, 6 material list (grdBOM), 8 hangers, 11
        /// hanger parts, 9 kits, 10 kit parts.
        /// </summary>
        private BindingSource[] _dataSources;
        private ListExport _myExport;
        private int _listAreaID;
        private string _jobNumber = "";

        /// <summary>
        /// The list area row under binding source 1's current position, or null when it has no
        /// current item.
        /// </summary>
        private CYVEVIAListDS.ListAreaRow CurrentListArea
        {
            get
            {
                if (_dataSources[1].Current == null)
                {
                    return null;
                }

                return (CYVEVIAListDS.ListAreaRow)((DataRowView)_dataSources[1].Current).Row;
            }
        }

        /// <summary>
        /// The BOM row at binding source 6's current position, or null when none is current.
        /// </summary>
        private CYVEVIAListDS.BOMRow CurrentRow
        {
            get
            {
                if (_dataSources[6].Current == null)
                {
                    return null;
                }

                return (CYVEVIAListDS.BOMRow)((DataRowView)_dataSources[6].Current).Row;
            }
        }

        /// <summary>
        /// Item code of the focused grid's current row: grdHanger reads HangerCode, other grids
        /// read ItemCode. It returns 0 when no grid has focus, which the double-click handler
        /// treats as nothing to open.
        /// </summary>
        private int CurrentItemCode
        {
            get
            {
                int itemCode = 0;

                if (ActiveControl is C1.Win.C1TrueDBGrid.C1TrueDBGrid)
                {
                    C1TrueDBGrid grdCurrent = (ActiveControl as C1.Win.C1TrueDBGrid.C1TrueDBGrid);

                    DataRowView drv = (DataRowView)grdCurrent[grdCurrent.Row];

                    if (grdCurrent != grdHanger)
                    {
                        itemCode = Convert.ToInt32(drv["ItemCode"]);
                    }
                    else
                    {
                        itemCode = Convert.ToInt32(drv["HangerCode"]);
                    }
                
                }
                return itemCode;
            }
        }

        public frmBOM()
        {
            InitializeComponent();
        }

        public frmBOM(ListExport list, string jobNumber, int listAreaID)
            : this()
        {
            _myExport = list;

            _dataSources = _myExport.CurrentCYVEVIAListDS.GetBindingSourceArray();

            _jobNumber = jobNumber;

            _listAreaID = listAreaID;

            // Subscribed before BindData moves position 1, so positioning the requested list area
            // can retitle the Material List tab.
            _dataSources[1].CurrentChanged += new EventHandler(ListArea_CurrentChanged);
        }

        private void HangerDetail_CurrentItemChanged(object sender, EventArgs e)
        {
        }

        private void ListArea_CurrentChanged(object sender, EventArgs e)
        {
            if (CurrentListArea == null) return;

            // For example, list area "Level 2" gives the tab text "Material List - Level 2".
            tabBOM.Text = "Material List - " + CurrentListArea.ListArea;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmBOM_Load(object sender, EventArgs e)
        {
            BindData();

            SetUI();
        }

        private void SetUI()
        {
            cmdOpenMaterial.Visible = LinkCommon.Options.Instance.FireListAvailable;
        }

        private void BindData()
        {
            // Both sources are moved to the requested job and list area before the text boxes
            // bind, so the boxes show those rows.
            _dataSources[0].Position = _dataSources[0].Find("JobNumber", _jobNumber);
            _dataSources[1].Position = _dataSources[1].Find("ListAreaID", _listAreaID);


            txtJob.DataBindings.Add("Text", _dataSources[0], "JobNumber" );
            txtJobName.DataBindings.Add("Text", _dataSources[0], "JobName");
            txtQDFileName.DataBindings.Add("Text", _dataSources[0], "QDFileName");

            txtListArea.DataBindings.Add("Text", _dataSources[1], "ListArea");
            
            // Setting Checked raises CheckedChanged, which writes the same value back to
            // UpdatePartsDB.
            chkUpdateParts.Checked = _myExport.CurrentCYVEVIAListDS.UpdatePartsDB;


            grdBOM.SetDataBinding(_dataSources[6], "", true);
            grdHanger.SetDataBinding(_dataSources[8], "", true);
            grdHangerDetail.SetDataBinding(_dataSources[11], "", true);
            grdAssembly.SetDataBinding(_dataSources[9], "", true);
            grdAssemblyPart.SetDataBinding(_dataSources[10], "", true);

            // The note text defaults to saying only assemblies and kits are listed; it is replaced
            // when the export explodes hangers.
            if (_myExport.ExplodeHangers)
            {
                this.lblHangerNote.Text = "Hanger Assemblies and Kits are exploded (components are shown).";
            }

        }

        private void chkUpdateParts_CheckedChanged(object sender, EventArgs e)
        {
            _myExport.CurrentCYVEVIAListDS.UpdatePartsDB = chkUpdateParts.Checked;
        }

        private void frmBOM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close while "Update Job Material" is ticked, which it is by default.
            if (chkUpdatePartNumber.Checked)
            {
                _myExport.CurrentCYVEVIAListDS.UpdatePartNumbers();
            }
        }

        private void cmdOpenMaterial_Click(object sender, EventArgs e)
        {
            //only want one of these open at a time...
            frmMaterial materialForm = null;

            // Owned forms are searched so a second click focuses the open material form instead of
            // making another.
            foreach (Form f in this.OwnedForms)
            {
                if (f is frmMaterial)
                {
                    materialForm = (frmMaterial)f;
                    break;
                }
            }

            if (materialForm == null)
            {
                materialForm = new frmMaterial();
                materialForm.Show(this);
            }
            else
            {
                materialForm.Focus();
            }
        }

        /// <summary>
        /// Shared by all four data grids; only an FLInventoryRow payload is accepted, as a copy.
        /// </summary>
        private void grdBOM_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(CacheDS.FLInventoryRow)))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void grdBOM_DragDrop(object sender, DragEventArgs e)
        {
            C1TrueDBGrid grdCurrent = (sender as C1.Win.C1TrueDBGrid.C1TrueDBGrid);

            // Only runs after DragOver allowed a copy, so the payload is an FLInventoryRow.
            CacheDS.FLInventoryRow inventoryRow = (CacheDS.FLInventoryRow)e.Data.GetData(typeof(CacheDS.FLInventoryRow ));

            // Drop coordinates arrive in screen space and are converted to the grid's client space
            // to find the row.
            Point pt = grdCurrent.PointToClient(new Point(e.X, e.Y));

            int intRow = grdCurrent.RowContaining(pt.Y);

            // Sets the part number on the row under the cursor, which may not be the current row;
            // a drop below the last row or on the header (-1) sets nothing.
            if (intRow < 0) return;
            grdCurrent[intRow, "PartNumber"] = inventoryRow.ListNo;
        }

        /// <summary>
        /// Shared by grdBOM, grdHanger, grdHangerDetail and grdAssemblyPart; grdAssembly has no
        /// double-click handler.
        /// </summary>
        private void grdBOM_DoubleClick(object sender, EventArgs e)
        {
            int intItemCode = CurrentItemCode;

            if (intItemCode == 0) return;

            frmPart partForm = new frmPart(intItemCode  );

            // Opened modally and disposed right after, so each double-click builds a fresh part
            // form.
            partForm.ShowDialog(this);
            partForm.Dispose();
        }
    }




}
