/*
 * Runs the options dialog, which edits the shared Options.Instance object directly. Most text
 * boxes and check boxes are data-bound to its properties. Radio groups are kept in step by
 * handlers that copy the chosen button's value into Options. The constructor stacks the three
 * transfer panels and gives the radio buttons their enum tags. Load fills the fabricator list and
 * then calls SetBindings, which raises _loading so the radio handlers ignore the events fired
 * while the form is filled in. OK calls SaveOptions and closes. Close only closes the form, but
 * edits already pushed through bindings or handlers stay in Options.Instance.
 */
#region Usings

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using System.IO;
using LinkCommon;
using Teldazo.Download;

using Teldazo.Windows;

#endregion

namespace SelteTec {
   public partial class frmOptions : Form {

      #region Private Variables  -----
      /// <summary>
      /// True only while SetBindings runs. Assigning Checked from Options raises CheckedChanged,
      /// and without this guard the handlers would write half-set states back. For example, after
      /// rbVR5 is set false and before rbVR7 is set true, SetPartsPath would see neither checked
      /// and choose VR8.
      /// </summary>
      private bool _loading = false;
      #endregion

      #region Constructors  -----
      public frmOptions() {
         
         InitializeComponent();

         // The FTP and queue panels are placed over the file panel so all three fill one area.
         // SetTransferUI then shows exactly one of them.
         this.pnlTransferFTP.Top       = this.pnlTransferFile.Top;
         this.pnlTransferFTP.Left      = this.pnlTransferFile.Left;
         this.pnlMQ.Top                = this.pnlTransferFile.Top;
         this.pnlMQ.Left               = this.pnlTransferFile.Left;

         // Replaces the designer's string tags with enum values. Environment_Changed and
         // Export_Click unbox Tag straight to LinkEnvironment or LinkTarget, and that cast would
         // throw on the strings "1", "2" or "4".
         this.rbStandalone.Tag         = LinkEnvironment.Standalone;
         this.rbPurchasing.Tag         = LinkEnvironment.Purchasing;
         this.rbAdmin.Tag              = LinkEnvironment.Admin;

         this.rbJalneniaExport.Tag     = LinkTarget.Jalnenia;
         this.rbCYVEVIAExport.Tag          = LinkTarget.ListingTransfer;
         this.rbBOMExport.Tag          = LinkTarget.BOM;

         this.lblVersion.Text          = "Version: " + Application.ProductVersion;

      }
      #endregion

      #region Event Handlers  -----

      /// <summary>
      /// Shared by the five browse buttons, which are told apart by control name. The dialog opens
      /// at the box's current path. After OK, the new text is pushed to Options through the box's
      /// first binding, because setting Text in code does not update the source by itself.
      /// </summary>
      private void Folder_Click(object sender, EventArgs e) {
         System.Windows.Forms.TextBox tBox = null;
         switch (((Control)sender).Name) {
            case "cmdFolderApp":
               tBox  = this.txtFireListDir;
               break;
            case "cmdFolderJob":
               tBox  = this.txtFireListJobFolder;
               break;
            case "cmdCYVEVIATransfer":
               tBox  = this.txtCYVEVIAListingFolder;
               break;
            case "cmdAdminTransfer":
               tBox  = this.txtAdminTransferFolder;
               break;
            case "cmdBOMFolder":
               tBox  = this.txtBOMExportFolder;
               break;
         }
         if (tBox != null) {
            this.fldFolder.SelectedPath = tBox.Text;
         }
         if (this.fldFolder.ShowDialog() == DialogResult.OK) {
            tBox.Text = this.fldFolder.SelectedPath;
            tBox.DataBindings[0].WriteValue();
         }
      }

      private void cmdClose_Click(object sender, EventArgs e) {
         Close();
      }

      /// <summary>
      /// The combo must have its items before SetBindings binds SelectedValue, so that
      /// CurrentFabricator can select a matching fabricator.
      /// </summary>
      private void frmOptions_Load(object sender, EventArgs e) {
         
         this.LoadCombos();
         this.SetBindings();

         // Without a parts book, every tab is disabled and the path is shown in bold red. The
         // browse button cmdFile sits outside tabMain, so a book can still be chosen.
         if (!Options.Instance.PartsAvailable) {
            this.tabMain.Enabled = false;
            this.txtParts.Font         = new System.Drawing.Font(this.txtParts.Font, System.Drawing.FontStyle.Bold);
            this.txtParts.ForeColor    = System.Drawing.Color.Red;
         }
      }

      private void LoadCombos() {
         try {
            // The fabricator values are copied into an array to act as the data source.
            // ValueMember "Shop" is the value the SelectedValue binding writes to
            // CurrentFabricator.
            LinkCommon.LCMain.Fab[] fabs = new LinkCommon.LCMain.Fab[LinkCommon.LCMain.FabList.Count];
            LinkCommon.LCMain.FabList.Values.CopyTo(fabs, 0);

            this.cboFabricator.DataSource = fabs;
            this.cboFabricator.ValueMember = "Shop";
            this.cboFabricator.DisplayMember = "Name";
         } catch (Exception ex) {
            throw ex;
         }
      }

      private void SetBindings() {

         this._loading  = true;

         this.txtFireListJobFolder.DataBindings.Add("Text", Options.Instance, "FireListTargetFolder");
         this.txtFireListDir.DataBindings.Add("Text", Options.Instance, "FireListRootDir");
         this.txtCYVEVIAListingFolder.DataBindings.Add("Text", Options.Instance, "PurchasingTransferFileFolder");
         this.txtAdminTransferFolder.DataBindings.Add("Text", Options.Instance, "AdminTransferFileFolder");
         this.txtBOMExportFolder.DataBindings.Add("Text", Options.Instance, "PurchasingTransferFileFolder");

         this.txtAdminQueue.DataBindings.Add("Text", Options.Instance, "AdminQueue");
         this.txtPurchasingQueue.DataBindings.Add("Text", Options.Instance, "PurchasingQueue");

         this.txtFTPDirectory.DataBindings.Add("Text", Options.Instance, "FTPFolder");
         this.txtFTPPassword.DataBindings.Add("Text", Options.Instance, "FTPPassword");
         this.txtFTPServer.DataBindings.Add("Text", Options.Instance, "FTPServer");
         this.txtFTPUser.DataBindings.Add("Text", Options.Instance, "FTPUser");

         this.chkUpdates.DataBindings.Add("Checked", Options.Instance, "CheckForUpdates");

         this.txtFabEmail.DataBindings.Add("Text", Options.Instance, "FabEmail");

         this.txtDefaultPipe.DataBindings.Add("Text", Options.Instance, "FireListDefaultPipe");
         this.txtShopCustomerCode.DataBindings.Add("Text", Options.Instance, "ShopCustomerCode");
         this.chkTranslateSizes.DataBindings.Add("Checked", Options.Instance, "TranslateSizes");
         this.chkRequirePO.DataBindings.Add("Checked", Options.Instance, "RequirePO");
         this.chkExplodeHanger.DataBindings.Add("Checked", Options.Instance, "ExplodeHangers");

         try {
            this.cboFabricator.DataBindings.Add("SelectedValue", Options.Instance, "CurrentFabricator");
         } catch (Exception ex) {
            throw ex;
         }

         // Only the button whose comparison is true ends up checked. Checking it unchecks its
         // siblings in the same container.
         this.rbVR5.Checked            = Options.Instance.PartsVersion == VRVersion.VR5;
         this.rbVR7.Checked            = Options.Instance.PartsVersion == VRVersion.VR7;
         this.rbVR8.Checked            = Options.Instance.PartsVersion == VRVersion.VR8;
        
         this.rbAdmin.Checked          = Options.Instance.LinkEnvironment == LinkEnvironment.Admin;
         this.rbPurchasing.Checked     = Options.Instance.LinkEnvironment == LinkEnvironment.Purchasing;
         this.rbStandalone.Checked     = Options.Instance.LinkEnvironment == LinkEnvironment.Standalone;

         this.rbCYVEVIAExport.Checked      = Options.Instance.DefaultTarget == LinkTarget.ListingTransfer;
         this.rbJalneniaExport.Checked = Options.Instance.DefaultTarget == LinkTarget.Jalnenia;
         this.rbBOMExport.Checked      = Options.Instance.DefaultTarget == LinkTarget.BOM;


         // OnPropertyChanged writes UseLocalPartNumbers on every toggle instead of waiting for
         // validation. The Enabled binding below reads the same property to switch the initialize
         // button.
         this.chkFireListPart.DataBindings.Add("Checked", LinkCommon.Options.Instance, 
            "UseLocalPartNumbers", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
         this.cmdInitializeFLPN.DataBindings.Add("Enabled", LinkCommon.Options.Instance,
            "UseLocalPartNumbers");

         // The read-only parts box is not bound, so it is filled here and again in SetPartsPath.
         this.txtParts.Text         = Options.Instance.PartsPath;

         this.rbTransferFile.Checked   = Options.Instance.TransferMethod == TransferMethod.Local;
         this.rbTransferFTP.Checked    = Options.Instance.TransferMethod == TransferMethod.FTP;
         this.rbMQ.Checked             = Options.Instance.TransferMethod == TransferMethod.Queue;

         // The Jalnenia default export can only be chosen when FireListAvailable is true.
         this.rbJalneniaExport.Enabled = Options.Instance.FireListAvailable;

         // Transfer_CheckedChanged returned early during loading, so the panel visibility is
         // synced here.
         this.SetTransferUI();

         this._loading  = false;

      }

      /// <summary>
      /// Reads TransferMethod from Options rather than from the radios. Callers must store the new
      /// method first, as Transfer_CheckedChanged does.
      /// </summary>
      private void SetTransferUI() {
         switch (Options.Instance.TransferMethod) {
            case TransferMethod.Local:
               this.pnlMQ.Visible         = false;
               this.pnlTransferFile.Visible  = true;
               this.pnlTransferFTP.Visible   = false;
               break;
            case TransferMethod.FTP:
               this.pnlMQ.Visible            = false;
               this.pnlTransferFile.Visible  = false;
               this.pnlTransferFTP.Visible   = true;
               break;
            case TransferMethod.Queue:
               this.pnlMQ.Visible            = true;
               this.pnlTransferFile.Visible  = false;
               this.pnlTransferFTP.Visible   = false;
               break;
         }
      }

      private void cmdOk_Click(object sender, EventArgs e) {

         // The values are already in Options.Instance through the bindings and handlers, so this
         // step only persists them.
         Options.Instance.SaveOptions();
         Close();

      }

      /// <summary>
      /// Only rbVR5 and rbVR7 are wired to this handler. Choosing VR8 still arrives here, because
      /// the previously checked VR5 or VR7 raises CheckedChanged when it becomes unchecked.
      /// </summary>
      private void Parts_Source(object sender, EventArgs e) {
         if (this._loading) return;
         this.SetPartsPath();
      }

      private void SetPartsPath() {
         // VR8 is the fall-through when neither VR5 nor VR7 is checked.
         Options.Instance.PartsVersion =
            this.rbVR5.Checked ? VRVersion.VR5 :
            this.rbVR7.Checked ? VRVersion.VR7 :
                                 VRVersion.VR8;
         // PartsPath is read back after the version changes, so the box shows whatever Options now
         // reports for that version.
         this.txtParts.Text      = Options.Instance.PartsPath;
      }

      private void Transfer_CheckedChanged(object sender, EventArgs e) {

         if (this._loading) return;

         // Queue is the fall-through when neither the file nor the FTP button is checked.
         Options.Instance.TransferMethod = this.rbTransferFile.Checked ? TransferMethod.Local :
                                          this.rbTransferFTP.Checked ? TransferMethod.FTP :
                                                                       TransferMethod.Queue;
         this.SetTransferUI();

      }

      /// <summary>
      /// Tests the values in the text boxes, not the saved options. The directory step is skipped
      /// when the box is empty.
      /// </summary>
      private void cmdTestFTP_Click(object sender, EventArgs e) {
            FTP ftp = new FTP();
            try {
                this.Cursor = Cursors.WaitCursor;
                ftp.Connect(this.txtFTPServer.Text);
                try {
                    ftp.Login(this.txtFTPUser.Text, this.txtFTPPassword.Text);
                    if (this.txtFTPDirectory.Text.Length > 0) {
                        ftp.SetCurrentDirectory(this.txtFTPDirectory.Text);
                    }
                } finally {
                    // The inner finally disconnects whether login or the directory change fails.
                    // The outer catch then shows the error in place of the success message.
                    ftp.Disconnect();
                }
                MessageBox.Show("Connection successful.", "FTP Connection Test");
            } catch (Exception ex) {
                FLGeneral.ErrorMessageBox("Error Connecting:", ex);
            }finally{
                this.Cursor = Cursors.Default;
            }
        }

      private void cmdPurchasingQueue_Click(object sender, EventArgs e) {
         this.TestQueue(TransferTarget.Purchasing);
      }

      private void cmdAdminQueue_Click(object sender, EventArgs e) {
         this.TestQueue(TransferTarget.Admin);
      }

      /// <summary>
      /// A false result from GoodQueue shows "Failed!". An exception is reported through the error
      /// box instead.
      /// </summary>
      private void TestQueue(TransferTarget target) {
         try {
            if (LCMain.GoodQueue(target)) {
               MessageBox.Show("Successful", "Queue Connection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else {
               MessageBox.Show("Failed!", "Queue Connection", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
         } catch (Exception ex) {
            FLGeneral.ErrorMessageBox("Error Testing Queue:", ex);
         }
      }

      private void Environment_Changed(object sender, EventArgs e) {
         if (this._loading) return;
         // The cast relies on the enum tags set in the constructor.
         Options.Instance.LinkEnvironment = (LinkEnvironment)(sender as RadioButton).Tag;
      }

      private void cmdInitializeFLPN_Click(object sender, EventArgs e) {
         // The part numbers are initialized only after OK is confirmed. Failures are reported
         // rather than thrown.
         if (MessageBox.Show("Please confirm updating the part number in the CYVEVIA Parts Book with the default Fire List part numbers.",
            "Update Part Numbers", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
            try {
               LCMain.CacheDS.InitializePartNumbers();
               MessageBox.Show("Part numbers have been updated.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } catch (Exception ex) {
               FLGeneral.ErrorMessageBox("Error setting part numbers:", ex);
            }
         }
      }

      private void cmdFile_Click(object sender, EventArgs e) {

         this.filOpen.Title = "Select Parts Book";
         this.filOpen.DefaultExt = ".mdb";
         this.filOpen.Filter = "Access Database (*.mdb)|*.mdb";
         this.filOpen.AddExtension = true;
         this.filOpen.CheckFileExists = true;
         string initPath = Options.Instance.PartsPath;
         // The dialog starts at the current book only when it is available, so an unusable stored
         // path is not used as the starting folder.
         if (Options.Instance.PartsAvailable) {
            this.filOpen.InitialDirectory = Path.GetDirectoryName(initPath);
            this.filOpen.FileName = initPath;
         }

         if (this.filOpen.ShowDialog() == DialogResult.OK) {
            // Button2 makes Cancel the default answer, because the new book is shared by other
            // applications.
            if (MessageBox.Show("Please confirm changing the parts location. " +
               "Note that this affects all CYVEVIA Cad applications that use the parts book, including AutoSPRINK and AutoPRICER.",
               "Change Parts Book", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) {
                  return;
            }
            // The new location is stored at once, but as the message says, it takes effect only
            // after a restart.
            Options.Instance.SetPartsBook(this.filOpen.FileName);
            MessageBox.Show("The parts location has been changed. You will need to restart to have the change take effect.",
               "Update Parts Location", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         }
      }

      #endregion

      private void chkFireListPart_CheckedChanged(object sender, EventArgs e) {
         // Mono's binding does not pass the option's change on to the button's Enabled binding.
         this.cmdInitializeFLPN.Enabled = this.chkFireListPart.Checked;
      }

      private void groupBox2_Enter(object sender, EventArgs e) {

      }

      private void cmdBOMExportFormat_Click(object sender, EventArgs e) {
         // Shown modally and then disposed, since a form shown with ShowDialog is not disposed
         // when it closes.
         frmBOMExportFormat form = new frmBOMExportFormat();
         form.ShowDialog();
         form.Dispose();
      }

      /// <summary>
      /// Hooked to Click rather than CheckedChanged, so only the button the user picks writes its
      /// Tag as the default target.
      /// </summary>
      private void Export_Click(object sender, EventArgs e) {
         if (this._loading) return;
         Options.Instance.DefaultTarget         = (LinkTarget)(sender as RadioButton).Tag;
      }

   }
}
