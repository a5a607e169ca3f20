/*
 * Runs the export dialog. The constructor picks an export object for the target and wires its job
 * and list-area binding sources and progress events to the form. Load stops the source-file
 * watcher if it was running, binds the controls and adjusts them for the target; closing restarts
 * the watcher only in that case. A change of job rebuilds the target file name shown in txtFile,
 * and a change of list area refreshes the alert icon. Export copies the form's settings onto the
 * export object, runs it, then reports by package setting, transfer method and log contents.
 */
using LinkCommon;
using LinkCommon.Datasets;
using Teldazo.Windows;
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace SelteTec
{
	public partial class frmExportList
	{
		#region declarations
		/// <summary>
		/// Set at load from the watcher's state so that FormClosing restarts the watcher only if
		/// this form stopped it.
		/// </summary>
		private bool _wasRunning;
		/// <summary>
		/// Only the LinkTarget constructor assigns this, and Load, BindData and SetUI all
		/// dereference it, so the form must be built through that constructor.
		/// </summary>
		private ListExport _myExport;
		/// <summary>
		/// Index 0 is the job source and index 1 the list-area source; CurrentJob, CurrentListArea,
		/// the combo bindings and the position handlers all rely on this order.
		/// </summary>
		private BindingSource[] _dataSources;
		/// <summary>
		/// Distribution choice taken from the clicked radio button's Tag in Distribution_Click and
		/// handed to the export as Package.
		/// </summary>
		private ListExport.PackageSettings _package;

		/// <summary>
		/// Target used when only the parameterless constructor runs; the other constructor and the
		/// Target setter replace it.
		/// </summary>
		private LinkTarget _target = LinkTarget.ListingTransfer;
		#endregion
		
		#region initialization
		public frmExportList()
		{
			InitializeComponent();
			// Each distribution radio button carries its package setting in Tag, so
			// Distribution_Click can cast the sender's Tag instead of testing which button fired.
			this.rbNoAction.Tag = ListExport.PackageSettings.NoAction;
			this.rbPackage.Tag = ListExport.PackageSettings.Package;
			this.rbSend.Tag = ListExport.PackageSettings.PackageAndSend;
		}
		
		/// <summary>
		/// Chains to the parameterless constructor so the controls and radio Tags exist before any
		/// handler is wired.
		/// </summary>
		public frmExportList(LinkTarget target) : this()
		{
			this._target = target;
			
			//create instance of Export - this is the oject that needs the
			//registered elements; when used in a console, we don't want to
			//access the UI layer
			switch (this._target)
			{
				case LinkTarget.Jalnenia:
					this._myExport = new FireListExport(LLMain.Watcher.SourceFilePath);
					break;
				case LinkTarget.ListingTransfer:
					this._myExport = new TransferFileExport(LLMain.Watcher.SourceFilePath);
					break;
				case LinkTarget.BOM:
					this._myExport = new BOMExport(LLMain.Watcher.SourceFilePath);
					break;
			}
			// The form binds to the export's own dataset, so edits made through bound controls are
			// the rows the export reads once EndEdit commits them.
			this._dataSources = this._myExport.CurrentCYVEVIAListDS.GetBindingSourceArray();
			// A job change recomputes the target file; a list-area change re-evaluates the alert
			// panel.
			this._dataSources[0].PositionChanged += new EventHandler(Job_PositionChanged);
			this._dataSources[1].PositionChanged += new EventHandler(ListArea_PositionChanged);
			// Lets the export drive the progress group while Export runs.
			this._myExport.ProgressUpdate += new EventHandler<ProgressEventArgs>(Progress_Update);
			this._myExport.TransferMethod = LinkCommon.Options.Instance.TransferMethod;
		}
		#endregion
		
		#region DELEGATES
		private void ListArea_PositionChanged(object sender, EventArgs e)
		{
			this.SetListAreaUI();
		}
		
		private void Job_PositionChanged(object sender, EventArgs e)
		{
			this.SetJobFile();
		}
		
		/// <summary>
		/// Builds the target file name from the current job number and shows the full destination
		/// in txtFile; with no job selected it leaves everything unchanged.
		/// </summary>
		private void SetJobFile()
		{
			if (this.CurrentJob == null)
			{
				return;
			}
			switch (this._target)
			{
				case LinkTarget.Jalnenia:
					// No time stamp for this target: job 1234 gives "1234.JOB" in the FireList
					// target folder.
					this._myExport.TargetFile = this.CurrentJob.JobNumber + ".JOB";
					this.txtFile.Text = Path.Combine(LinkCommon.Options.Instance.FireListTargetFolder, _myExport.TargetFile);
					break;
				case LinkTarget.ListingTransfer:
					// Only hours and minutes are stamped, so job 1234 exported at 14:05 gives
					// "1234_14_05.mtf", and two exports in the same minute get the same name.
					this._myExport.TargetFile = this.CurrentJob.JobNumber + "_" + DateTime.Now.ToString("HH_mm") + ".mtf";
					switch (LinkCommon.Options.Instance.TransferMethod)
					{
						case TransferMethod.Local:
							this.txtFile.Text = Path.Combine(LinkCommon.Options.Instance.TransferTarget, this._myExport.TargetFile);
							break;
						case TransferMethod.FTP:
						default:
							this.txtFile.Text = Path.Combine(LinkCommon.Options.Instance.TransferTarget, this._myExport.TargetFile);
							break;
						case TransferMethod.Queue:
							// An environment not listed here leaves txtFile holding its previous
							// text.
							switch (LinkCommon.Options.Instance.LinkEnvironment)
							{
								case LinkEnvironment.Standalone:
									this.txtFile.Text = Path.Combine(LinkCommon.Options.Instance.TransferTarget, this._myExport.TargetFile);
									break;
								case LinkEnvironment.Purchasing:
									// Purchasing and Admin show a queue name instead of a path, and
									// cmdExport_Click copies it into TargetFilePath.
									this.txtFile.Text = LinkCommon.Options.Instance.PurchasingQueue;
									break;
								case LinkEnvironment.Admin:
									this.txtFile.Text = LinkCommon.Options.Instance.AdminQueue;
									break;
							}
							break;
					}
					break;
				case LinkTarget.BOM:
					// The extension is the name of the BOMExportFormat option, so job 1234 at
					// 09:30 gives "1234_09_30." plus that name; unlike the other targets the path
					// also goes straight into TargetFilePath.
					string fileName = this.CurrentJob.JobNumber + "_" + DateTime.Now.ToString("HH_mm") + "." + LinkCommon.Options.Instance.BOMExportFormat.ToString();
					this.txtFile.Text = Path.Combine(LinkCommon.Options.Instance.TransferTarget, fileName);
					this._myExport.TargetFilePath = this.txtFile.Text;
					break;
			}
		}
		#endregion
		
		#region Properties
		public LinkTarget Target
		{
			get { return this._target; }
			// The setter reruns SetTarget, which only changes captions and control states; it does
			// not replace the export object made in the constructor.
			set { 
				this._target = value; 
				this.SetTarget();
			}
		}
		
		/// <summary>
		/// Returns the typed row behind the job source's current item, or null when the source has
		/// no position (Position is -1 on an empty list).
		/// </summary>
		private CYVEVIAListDS.JobRow CurrentJob
		{
			get 
			{
				if (this._dataSources[0] != null && this._dataSources[0].Position >= 0)
				{
					return (CYVEVIAListDS.JobRow)((DataRowView)this._dataSources[0].Current).Row;
				}
				return null;
			}
		}
		
		/// <summary>
		/// Same as CurrentJob but for the list-area source at index 1.
		/// </summary>
		private CYVEVIAListDS.ListAreaRow CurrentListArea
		{
			get
			{
				if (this._dataSources[1] != null && this._dataSources[1].Position >= 0)
				{
					return (CYVEVIAListDS.ListAreaRow)((DataRowView)this._dataSources[1].Current).Row;
				}
				return null;
			}
		}
		#endregion
		
		#region Event handlers
		/// <summary>
		/// Stopping the watcher here pairs with the restart in FormClosing, which is guarded by
		/// _wasRunning.
		/// </summary>
		private void frmExportList_Load(object sender, System.EventArgs e)
		{
			this.txtCYVEVIAFile.Text = this._myExport.SourceFilePath;
			this._wasRunning = LLMain.Watcher.WatcherRunning();
			if (this._wasRunning)	{ LLMain.Watcher.StopWatcher(); }
			this.BindData();
			this.SetTarget();
		}
		
		/// <summary>
		/// Adjusts captions and which options are shown or enabled for the target; SetJobFile
		/// separately decides the file name.
		/// </summary>
		private void SetTarget()
		{
			switch (this._target)
			{
				case LinkTarget.Jalnenia:
					this.lblTargetCaption.Text = "FireList Job File";
					this.chkOnlyLoose.Visible = false;
					this.chkIncludeNonParts.Checked = true;
					break;
				case LinkTarget.ListingTransfer:
				
					switch (LinkCommon.Options.Instance.TransferMethod)
					{
						case TransferMethod.Queue:
							this.lblTargetCaption.Text = "Transfer Queue";
							this.txtFile.Enabled = false;
							break;
						default:
							this.lblTargetCaption.Text = "Transfer File";
							break;
					}
					// Non-part items are hidden and forced off for this target, and the
					// explode-hanger box moves into their slot.
					this.chkExplodeHanger.Visible = true;
					this.chkIncludeNonParts.Visible = false;
					this.chkIncludeNonParts.Checked = false;
					this.rbNoAction.Enabled = false;
					this.rbSend.Enabled = false;
					// No Action and Package & Send are disabled, leaving Package as the selected
					// distribution.
					this.rbPackage.Checked = true;
					this.chkUpload.Visible = false;
					this.chkOnlyLoose.Visible = true;
					this.chkExplodeHanger.Left = chkIncludeNonParts.Left;

					break;
				case LinkTarget.BOM:
					this.lblTargetCaption.Text = "Export File";
					this.chkOnlyLoose.Visible = false;
					this.chkIncludeNonParts.Visible = false;
					this.chkIncludeNonParts.Checked = false;
					this.cmdBOMExportFormat.Visible = true;
					this.chkExplodeHanger.Left = chkIncludeNonParts.Left;

					this.chkUploadParts.Visible = false;
					this.chkUpload.Visible = false;
					this.rbPackage.Enabled = false;
					// BOM reuses the Package & Send button under a new caption.
					this.rbSend.Text = "Email File";
					break;
			}
		}
		
		private void Progress_Update(object sender, ProgressEventArgs e)
		{
			this.UpdateProgress(e.Caption, e.ProgressValue);
		}
		
		/// <summary>
		/// Binds the job-detail controls to columns of the job source and each combo to its source,
		/// so picking a combo item moves the source position and fires the PositionChanged
		/// handlers; ends by running SetUI.
		/// </summary>
		private void BindData()
		{
			this.txtJob.DataBindings.Add("Text", this._dataSources[0], "JobNumber");
			this.txtJobName.DataBindings.Add("Text", this._dataSources[0], "JobName");
			this.txtPO.DataBindings.Add("Text", this._dataSources[0], "PONumber");
			// The date binds to Value: Mono's DateTimePicker cannot parse a bound date's text.
			this.dtePOJ.DataBindings.Add("Value", this._dataSources[0], "POJ", true);
			this.txtQDFileName.DataBindings.Add("Text", this._dataSources[0], "QDFileName");
			this.chkMetric.DataBindings.Add("Checked", this._dataSources[0], "IsMetric");
			this.cboJob.DataSource = this._dataSources[0];
			this.cboJob.DisplayMember = "JobName";
			this.cboJob.ValueMember = "JobNumber";
			
			this.cboListArea.DataSource = this._dataSources[1];
			this.cboListArea.ValueMember = "ListAreaID";
			this.cboListArea.DisplayMember = "ListArea";
			// Mono's combo boxes drop their selection when their list reloads (a refresh, another
			// job); they take their binding source's position again.
			this._dataSources[0].ListChanged += delegate { this.cboJob.SelectedIndex = this._dataSources[0].Position; };
			this._dataSources[1].ListChanged += delegate { this.cboListArea.SelectedIndex = this._dataSources[1].Position; };
		
			// The saved option is copied to the export before the binding is made, so the checkbox
			// starts from it and user changes are then written back to ExplodeHangers.
			this._myExport.ExplodeHangers = LinkCommon.Options.Instance.ExplodeHangers;
			this.chkExplodeHanger.DataBindings.Add("Checked", this._myExport, "ExplodeHangers");
			this.SetUI();
		}
		
		/// <summary>
		/// Needs a job, a list area and a dataset; otherwise the panel keeps its current state.
		/// </summary>
		private void SetListAreaUI()
		{
			if (this.CurrentJob == null || this.CurrentListArea == null || this._myExport.CurrentCYVEVIAListDS == null)
			{
				return;
			}
			
			bool hasAlert = this._myExport.CurrentCYVEVIAListDS.HasPNOverride(this.CurrentJob.JobNumber, this.CurrentListArea.ListAreaID);
			bool hasBadPart = this._myExport.CurrentCYVEVIAListDS.HasBadParts(this.CurrentJob.JobNumber, this.CurrentListArea.ListAreaID);
			
			this.pnlAlert.Visible = hasAlert || hasBadPart;
			
			if (this.pnlAlert.Visible)
			{
				// Bad parts take precedence over part-number overrides; the hand cursor set here
				// is what pnlAlert_Click checks before opening the missing-parts list.
				if (hasBadPart)
				{
					this.toolTip1.SetToolTip(this.pnlAlert, "This list area contains parts that are not in your current parts book. Click the image to see the list of parts. \r\n\r\nThese items cannot be exported without the parts book used by AutoSPRINK to generate the list.");
					this.pnlAlert.BackgroundImage = SelteTec.Properties.Resources.RedAlert;
					this.pnlAlert.Cursor = Cursors.Hand;
				} else if (hasAlert)
				{
					this.toolTip1.SetToolTip(this.pnlAlert, "This list area contains pipe that has not been associated with a Part Number yet, \r\n\r\nso the default part number was used from the Options settings.");
					this.pnlAlert.BackgroundImage = SelteTec.Properties.Resources.Alert;
					this.pnlAlert.Cursor = Cursors.Default;
				}
			}
			else 
			{
				// Clears the tooltip so a hidden panel keeps no stale text.
				this.toolTip1.SetToolTip(this.pnlAlert, "");
			}
		}
		
		private void SetUI()
		{
			// A source counts only when the dataset holds at least one job row; the three buttons
			// follow this flag.
			bool hasSource = this._myExport.CurrentCYVEVIAListDS != null && this._myExport.CurrentCYVEVIAListDS.Job.Count > 0;
			this.cmdExport.Enabled = hasSource;
			this.cmdRefresh.Enabled = hasSource;
			this.cmdReview.Enabled = hasSource;
			// Hidden first so SetListAreaUI, run below, alone decides whether it shows.
			this.pnlAlert.Visible = false;
			if (hasSource)
			{
				this.lblLastRefresh.Text = this._myExport.CurrentCYVEVIAListDS.LastRefreshTime.ToShortTimeString();
			}
			else 
			{
				this.lblLastRefresh.Text = "N/A";
			}
			this.SetJobFile();
			this.SetListAreaUI();
		}
		
		/// <summary>
		/// An empty caption keeps the previous label and a zero value leaves the bar where it is,
		/// so callers can update one without the other; the value must lie within the bar's Minimum
		/// to Maximum or ProgressBar throws.
		/// </summary>
		public void UpdateProgress(string caption, int value)
		{
			if (!this.grpProgress.Visible)
			{
				this.grpProgress.Visible = true;
				// Refresh repaints at once instead of waiting for the message loop.
				this.Refresh();
			}
			if (caption != "")
			{ this.lblProgress.Text = caption; }
			
			if (value != 0 )
			{ this.pbProgress.Value = value; }
			
			this.grpProgress.Refresh();
		}
		
		/// <summary>
		/// Checks that the source database exists and, for a local listing transfer, that the
		/// purchasing transfer folder exists before starting; any exception in the export,
		/// including the PO check, ends in a message box with the cursor restored in finally.
		/// </summary>
		private void cmdExport_Click(object sender, EventArgs e)
		{
			string cyveviaFile = this.txtCYVEVIAFile.Text;
			if (!System.IO.File.Exists(cyveviaFile))
			{
				MessageBox.Show("The database " + cyveviaFile + " does not exist.", "File Not Found");
				return;			
			}
			if (this._myExport.TransferMethod == LinkCommon.TransferMethod.Local && this._target == LinkTarget.ListingTransfer)
			{
				if (!System.IO.Directory.Exists(LinkCommon.Options.Instance.PurchasingTransferFileFolder))
				{
					MessageBox.Show("The directory '" + LinkCommon.Options.Instance.PurchasingTransferFileFolder + 
					                " does not exist.", "Directory Not Found");			
					return;
				}
			}
			
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this._myExport.Log.ClearErrors();
				// Commits pending edits from bound controls into the rows before the PO check and
				// the export read them.
				this._dataSources[0].EndEdit();
				this._dataSources[1].EndEdit();

				//validate fields
				if (LinkCommon.Options.Instance.RequirePO)
				{
					if ((this.CurrentJob.IsPONumberNull() || this.CurrentJob.PONumber.Length < 1) )
					{
						throw new ApplicationException("You must enter a PO Number.");
					}
				}
			
				// SelectedValue is the ListAreaID; with nothing selected it is null and
				// Convert.ToInt32 returns 0.
				int? listAreaID = Convert.ToInt32(this.cboListArea.SelectedValue);
				this._myExport.TargetFilePath = this.txtFile.Text;
				this._myExport.Package = this._package;
				this._myExport.PackageFabDb = this.chkUpload.Checked;
				this._myExport.PackagePartsDb = this.chkUploadParts.Checked;
				this._myExport.Export(this.txtJob.Text, listAreaID , this.chkIncludeNonParts.Checked);

				// Read after Export returns, so the messages below report the path as it stands
				// then.
				string targetFilePath = this._myExport.TargetFilePath;
				
				switch (this._package)
				{
					case ListExport.PackageSettings.Package:
						MessageBox.Show(String.Format("The export has been packaged and is located at {0}", this._myExport.PackageFile),
						                            "Package", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
					case ListExport.PackageSettings.NoAction:
						break;
					case ListExport.PackageSettings.PackageAndSend:
						break;
				}
				// Chooses the completion message from the saved TransferMethod option.
				switch (LinkCommon.Options.Instance.TransferMethod)
				{
					case TransferMethod.Local:
						MessageBox.Show("Export is complete. The export file is at: " + targetFilePath + ".", "Export");
						break;
					case TransferMethod.FTP:
						MessageBox.Show("Export is complete. The export file " + this._myExport.TargetFile + " has been uploaded to the ftp site.");
						break;
					case TransferMethod.Queue:
						if (LinkCommon.Options.Instance.DefaultTarget == LinkTarget.Jalnenia)
						{
							MessageBox.Show("Export is complete. The export file is at: " + targetFilePath + ".", "Export");
						}
						else
						{
							MessageBox.Show("Export is complete and has been placed in the queue.", "Export");
							
						}
						break;
				}
				// The log is checked only after the success message, and only if it has exceptions
				// or warnings.
				if (this._myExport.Log.HasExceptions || this._myExport.Log.HasWarnings)
				{
					if (MessageBox.Show("Problems were found with the listing data, and a log file has been generated. This " +
					                    "file should be sent reviewed and sent to the fabricator. Do you want to open the log file now?",
					                    "Log", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == 
					    DialogResult.Yes)
					{
						System.Diagnostics.Process.Start(this._myExport.Log.LogFilePath);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("An error occurred:\n" + ex.Message);
			}
			finally 
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		private void cmdClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void cmdFile_Click(object sender, EventArgs e)
		{
			this.filOpen.FileName = "";
			// With no current source file the dialog starts in the temp folder, otherwise in the
			// current file's folder.
			if (txtCYVEVIAFile.Text == "")
			{
				this.filOpen.InitialDirectory = System.IO.Path.GetTempPath();
			}
			else
			{
				this.filOpen.InitialDirectory = System.IO.Path.GetDirectoryName(txtCYVEVIAFile.Text);
			}

			this.filOpen.Filter = "CYVEVIA Listing File (*.mdb)|*.mdb";
			this.filOpen.Title = "Select Listing File";
			if (this.filOpen.ShowDialog() == DialogResult.OK)
			{
				try
				{
					this.txtCYVEVIAFile.Text = this.filOpen.FileName;
					this.Cursor = Cursors.WaitCursor;
					// The new path is set on the export before Fill so the dataset loads from it;
					// SetUI then re-enables buttons by whether any job was found.
					this._myExport.SourceFilePath = this.txtCYVEVIAFile.Text;
					this._myExport.CurrentCYVEVIAListDS.Fill();
					this.SetUI();
				}
				catch (Exception ex)
				{
					FLGeneral.ErrorMessageBox("An error occurred loading the listing data:", ex);
				}
				finally 
				{
					this.Cursor = Cursors.Default;
				}
			}
		}
		
		private void frmExport_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this._wasRunning)
			{
				// Restarts only a watcher this form stopped on load.
				LLMain.Watcher.StartWatcher();
			}
		}
		#endregion
		
		private void cmdReview_Click(object sender, EventArgs e)
		{
			// Opens the review modally for the current job and list area and disposes it after it
			// closes.
			frmBOM bom = new frmBOM(this._myExport, CurrentJob.JobNumber, CurrentListArea.ListAreaID);
			bom.ShowDialog(this);
			bom.Dispose();
		}
		
		/// <summary>
		/// Remembers the selected job number and list-area ID before Fill reloads the dataset, then
		/// puts the combos back on them. Example: job "1234", area 7 before refresh gives
		/// cboJob.SelectedValue "1234" then cboListArea.SelectedValue 7; with no list area selected
		/// the -1 marker skips the restore.
		/// </summary>
		private void RefreshMaterial()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				int lastListAreaID = this.CurrentListArea != null ? this.CurrentListArea.ListAreaID : -1;
				string lastJobNumber = this.CurrentJob != null ? this.CurrentJob.JobNumber : null;
				this._myExport.CurrentCYVEVIAListDS.Fill();
				this.SetUI();
				if (lastListAreaID >= 0)
				{
					this.cboJob.SelectedValue = lastJobNumber;
					this.cboListArea.SelectedValue = lastListAreaID;
				}
			}
			catch (Exception ex)
			{
				FLGeneral.ErrorMessageBox("Error refreshing material:", ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}
		
		private void cmdRefresh_Click(object sender, EventArgs e)
		{
			// Refilling replaces manual part-number edits, so the user confirms first.
			if (MessageBox.Show("Any manual changes to the part numbers done on the material screen will be lost when you refresh. Continue?",
			                    "Refresh", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				this.RefreshMaterial();
			}
		}
		
		private void Distribution_Click(object sender, EventArgs e)
		{
			RadioButton btn = sender as RadioButton;
			// Buttons are compared by Name; any choice other than No Action enables both include
			// checkboxes.
			bool doUpload = btn.Name != this.rbNoAction.Name;
			this.chkUpload.Enabled = doUpload;
			this.chkUploadParts.Enabled = doUpload;
			
			this._package = (ListExport.PackageSettings)btn.Tag;
		}
		
		private void pnlAlert_Click(object sender, EventArgs e)
		{
			// A default cursor means only the part-number override alert is showing, which has no
			// parts list to open.
			if (this.pnlAlert.Cursor == Cursors.Default)
				return;
				
			frmMissingParts mp = new frmMissingParts(_myExport, this.CurrentJob.JobNumber, this.CurrentListArea.ListAreaID);
			mp.ShowDialog(this);
			mp.Dispose();
		}
		
		private void cmdBOMExportFormat_Click(object sender, EventArgs e)
		{
			frmBOMExportFormat formatForm = new frmBOMExportFormat();
			formatForm.ShowDialog();
			formatForm.Dispose();
			// Reruns SetJobFile so a BOM file name takes the extension of the newly chosen format.
			this.SetJobFile();
		}
		
		private void frmExportList_Shown(object sender, EventArgs e)
		{
			// Loads the listing automatically once the form is visible when the watcher's source
			// file exists; errors are reported inside RefreshMaterial.
			if (System.IO.File.Exists(LLMain.Watcher.SourceFilePath))
			{
				this.RefreshMaterial();
			}
		}
	}
}
