/*
 * Drives the program's forms directly. Each test builds a form, shows it, reaches its private
 * controls with Field and fires its private handlers with Call. It then checks either the controls
 * or what the action wrote to disk: Options.xml, the job file, the BOM file or the parts book.
 * Modal forms that a handler opens are caught through Dialog, whose callback sees the open form.
 * Pump waits on a condition while a form loads. All tests share the Options singleton, so each one
 * sets the options it relies on first.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;
using LinkCommon;
using LinkCommon.Datasets;
using Xunit;
using static SelteTec.Tests.Program.ProgramHost;

namespace SelteTec.Tests.Program
{
	/// <summary>
	/// The screens as the tray and the export dialog open them, on the sample listing (job 1001,
	/// list area 1: a part missing from the parts book and a 1" pipe without a part number):
	/// options, the dialog naming the target after the chosen job, review, missing parts and the
	/// alerts, BOM export format, parts book, refresh.
	/// </summary>
	[Collection("ProgramData")]
	public class ScreenTests : IDisposable
	{
		/// <summary>
		/// xUnit builds the class anew for each test, so every test gets its own host, released in
		/// Dispose.
		/// </summary>
		private readonly ProgramHost _host = new ProgramHost();

		public void Dispose()
		{
			_host.Dispose();
		}

		/// <summary>
		/// Reads the parts book file itself, so a check sees what a screen saved rather than a
		/// form's in-memory data; Convert.ToString turns a null or DBNull result into an empty
		/// string.
		/// </summary>
		private string PartNumber(int itemCode, int itemSize)
		{
			return Convert.ToString(TestFiles.Scalar(_host.Parts, "select PartNumber from tblItemDetail where ItemCode = " + itemCode + " and ItemSize = " + itemSize));
		}

		[Fact]
		public void OptionsShowTheSavedValuesAndOkWritesThem()
		{
			// The form binds to this shared instance, so these values are what it must show.
			Options options = Options.Instance;
			options.ShopCustomerCode = "C42";
			options.TransferMethod = TransferMethod.FTP;
			options.UseLocalPartNumbers = true;
			using (frmOptions form = new frmOptions())
			{
				form.Show();
				TextBox code = Field<TextBox>(form, "txtShopCustomerCode");
				Assert.Equal("C42", code.Text);
				Assert.Equal(_host.Parts, Field<TextBox>(form, "txtParts").Text);
				Assert.True(Field<RadioButton>(form, "rbVR8").Checked);
				Assert.Equal(options.CurrentFabricator, Field<ComboBox>(form, "cboFabricator").SelectedValue);

				// The visible transfer panel follows the transfer method: FTP shows the FTP panel
				// and hides the file panel, and choosing MQ swaps in the queue panel.
				Field<TabControl>(form, "tabMain").SelectedTab = Field<TabPage>(form, "tabCYVEVIA");
				Assert.True(Field<Panel>(form, "pnlTransferFTP").Visible);
				Assert.False(Field<Panel>(form, "pnlTransferFile").Visible);
				Field<RadioButton>(form, "rbMQ").Checked = true;
				Assert.True(Field<Panel>(form, "pnlMQ").Visible);
				Assert.False(Field<Panel>(form, "pnlTransferFTP").Visible);

				// Local part numbers off: nothing to initialize.
				Field<CheckBox>(form, "chkFireListPart").Checked = false;
				// The checkbox writes through to the options at once, before OK, and disables the
				// initialize button.
				Assert.False(options.UseLocalPartNumbers);
				Assert.False(Field<Button>(form, "cmdInitializeFLPN").Enabled);

				code.Text = "C43";
				// The binding is written explicitly so the new code reaches Options before OK is
				// handled, without waiting for focus to leave the box.
				code.DataBindings[0].WriteValue();
				Call(form, "cmdOk_Click", null, EventArgs.Empty);
			}
			// Read after the form is disposed; the checks are on element text, so the MQ choice is
			// stored as Queue.
			string xml = OptionsXml();
			Assert.Contains("<ShopCustomerCode>C43</ShopCustomerCode>", xml);
			Assert.Contains("<TransferMethod>Queue</TransferMethod>", xml);
			Assert.Contains("<UseLocalPartNumbers>false</UseLocalPartNumbers>", xml);
		}

		private static string OptionsXml()
		{
			return File.ReadAllText(Path.Combine(Options.DefaultDataFolder, "Options.xml"));
		}

		/// <summary>Shows the export dialog of the sample listing and chooses the job.</summary>
		private frmExportList ExportDialog(LinkTarget target, string jobName)
		{
			// The dialog takes its listing path from the watcher, so the path must be set before
			// the dialog is built.
			LLMain.Watcher.SourceFilePath = _host.Listing;
			frmExportList dialog = new frmExportList(target);
			dialog.Show();
			// Loading fills the fields later; the name of job 1001 shows up first, and only then
			// is the wanted job chosen.
			Assert.True(Pump(() => Field<TextBox>(dialog, "txtJobName").Text == "Main Street Office"));
			ComboBox job = Field<ComboBox>(dialog, "cboJob");
			// FindStringExact gives -1 for a name that isn't listed, which leaves no job selected.
			job.SelectedIndex = job.FindStringExact(jobName);
			return dialog;
		}

		/// <summary>Export, with the message boxes it shows closed.</summary>
		private static void Export(frmExportList dialog)
		{
			// The empty callback accepts whatever form the export opens.
			Dialog<Form>(() => Call(dialog, "cmdExport_Click", null, EventArgs.Empty), f => { });
		}

		[Fact]
		public void TheJobFileFollowsTheChosenJob()
		{
			using (frmExportList dialog = ExportDialog(LinkTarget.Jalnenia, "Warehouse Annex"))
			{
				TextBox file = Field<TextBox>(dialog, "txtFile");
				// Choosing Warehouse Annex names the file after its job number, 1002, in the host
				// folder.
				Assert.Equal(Path.Combine(_host.Dir, "1002.JOB"), file.Text);
				Export(dialog);
				// The written job file is queried as a database; its header must carry the chosen
				// job's project name.
				Assert.Equal("Warehouse Annex", TestFiles.Scalar(file.Text, "select Project_Name from JobHeader"));

				// Going back to the first job renames the target to 1001.JOB.
				Field<ComboBox>(dialog, "cboJob").SelectedIndex = 0;
				Assert.Equal(Path.Combine(_host.Dir, "1001.JOB"), file.Text);
				dialog.Close();
			}
		}

		[Fact]
		public void TheBOMFormatScreenSetsTheFileTypeAndTheColumnsOfTheExport()
		{
			// Cleared so the format screen starts without a saved column list.
			Options.Instance.BOMExportList = null;
			using (frmExportList dialog = ExportDialog(LinkTarget.BOM, "Warehouse Annex"))
			{
				// Removing Cost and moving Description up gives the column order checked at the
				// end; choosing TAB sets the file extension.
				Dialog<frmBOMExportFormat>(() => Call(dialog, "cmdBOMExportFormat_Click", null, EventArgs.Empty), f =>
				{
					ListBox chosen = Field<ListBox>(f, "lstChosen");
					chosen.SelectedItem = "Cost";
					Call(f, "cmdRemove_Click", null, EventArgs.Empty);
					chosen.SelectedItem = "Description";
					Call(f, "cmdUp_Click", null, EventArgs.Empty);
					Field<ComboBox>(f, "cboFormat").SelectedItem = BOMExportFormat.TAB;
					Call(f, "cmdOK_Click", null, EventArgs.Empty);
				});
				Assert.Contains("<BOMExportFormat>TAB</BOMExportFormat>", OptionsXml());
				string file = Field<TextBox>(dialog, "txtFile").Text;
				// Job number, two two-digit groups, then the format's extension, e.g.
				// 1002_10_00.TAB.
				Assert.Matches(@"/1002_\d\d_\d\d\.TAB$", file);

				Export(dialog);
				// The first line is the header, tab-separated in the chosen order.
				Assert.Equal("Quantity\tDescription\tPartNumber", File.ReadLines(file).First());
				dialog.Close();
			}
		}

		[Fact]
		public void ReviewTakesADroppedPartNumberOpensThePartAndWritesItOnClose()
		{
			// The review form works on this export of job 1001, list area 1.
			FireListExport export = Filled(new FireListExport(_host.Listing));
			using (frmBOM review = new frmBOM(export, "1001", 1))
			{
				review.Show();
				Field<TabControl>(review, "tabMain").SelectedTab = Field<TabPage>(review, "tabBOM");
				C1TrueDBGrid grid = Field<C1TrueDBGrid>(review, "grdBOM");
				Assert.Equal("Level 1", Field<TextBox>(review, "txtListArea").Text);
				// The grid holds exactly the BOM rows of job 1001, list area 1.
				Assert.Equal(export.CurrentCYVEVIAListDS.BOM.Select("JobNumber = '1001' AND ListAreaID = 1").Length, grid.Rows.Count);
				Assert.Equal(2, Field<C1TrueDBGrid>(review, "grdHanger").Rows.Count);

				// The material selector's inventory row, dropped on the 1" pipe.
				using (frmMaterial material = new frmMaterial())
				{
					material.Show();
					// The inventory grid lists every cached inventory row.
					DataGridView inventory = Field<DataGridView>(material, "grdMaterial");
					Assert.Equal(LCMain.CacheDS.FLInventory.Count, inventory.Rows.Count);
				}
				CacheDS.FLInventoryRow pipe = LCMain.CacheDS.FLInventory.FindByListNo("PI4021");
				// Row index of item code 101, size 3, the 1" pipe that has no part number.
				int row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(grid[r.Index, "ItemCode"]) == 101 && Convert.ToInt32(grid[r.Index, "ItemSize"]) == 3).Index;
				Rectangle bounds = grid.GetRowDisplayRectangle(row, true);
				// A point 5 pixels in and halfway down that row, turned into screen coordinates,
				// since the drag event carries screen coordinates.
				Point drop = grid.PointToScreen(new Point(bounds.X + 5, bounds.Y + bounds.Height / 2));
				Call(review, "grdBOM_DragDrop", grid, new DragEventArgs(new DataObject(pipe), 0, drop.X, drop.Y, DragDropEffects.Copy, DragDropEffects.Copy));
				// The dropped inventory row's list number becomes that row's part number.
				Assert.Equal("PI4021", grid[row, "PartNumber"]);
				// On the header: no row, nothing set.
				drop = grid.PointToScreen(new Point(bounds.X + 5, 1));
				Call(review, "grdBOM_DragDrop", grid, new DragEventArgs(new DataObject(pipe), 0, drop.X, drop.Y, DragDropEffects.Copy, DragDropEffects.Copy));

				grid.Focus();
				// Selects row 2 so that the double-click opens that row's part.
				grid.CurrentCell = grid[0, 2];
				string part = null;
				Dialog<frmPart>(() => Call(review, "grdBOM_DoubleClick", grid, EventArgs.Empty), f => part = Field<Label>(f, "lblItem").Text);
				// The part window's label is the item code, " - ", then the BOM description of
				// that code.
				Assert.Equal(grid[2, "ItemCode"] + " - " + export.CurrentCYVEVIAListDS.BOM.Select("ItemCode = " + grid[2, "ItemCode"])[0]["Description"], part);

				// With Update parts checked, closing the review writes its part numbers to the
				// parts book.
				Field<CheckBox>(review, "chkUpdateParts").Checked = true;
				review.Close();
			}
			// The dropped number reached the parts book, and no override is left stored for the
			// list area.
			Assert.Equal("PI4021", PartNumber(101, 3));
			Assert.False(export.CurrentCYVEVIAListDS.HasPNOverride("1001", 1));
		}

		[Fact]
		public void TheAlertOpensTheMissingPartsAndRefreshKeepsTheListAreaOfTheReloadedListing()
		{
			using (frmExportList dialog = ExportDialog(LinkTarget.Jalnenia, "Main Street Office"))
			{
				ComboBox listArea = Field<ComboBox>(dialog, "cboListArea");
				Panel alert = Field<Panel>(dialog, "pnlAlert");
				Assert.Equal("Level 1", listArea.Text);
				// The sample listing holds a part missing from the parts book, so the alert shows
				// with a hand cursor to invite a click.
				Assert.True(alert.Visible);
				Assert.Equal(Cursors.Hand, alert.Cursor);

				int missing = 0;
				// The missing parts window must list item 9001 exactly once.
				Dialog<frmMissingParts>(() => Call(dialog, "pnlAlert_Click", alert, EventArgs.Empty),
					f => missing = Field<DataGridView>(f, "grdParts").Rows.Cast<DataGridViewRow>().Count(r => Convert.ToInt32(r.Cells["ItemCode"].Value) == 9001));
				Assert.Equal(1, missing);

				// The listing again, now without the missing part: only the pipe that took the
				// default part number is left to warn of, and the alert opens nothing.
				TestFiles.Execute(_host.Listing, "DELETE FROM tbltempMaterial WHERE ItemCode = 9001; UPDATE tblJob SET JobName = 'Reloaded' WHERE JobNumber = '1001'");
				// Reloads the listing from disk: the new job name shows, and list area 1 stays
				// selected by its ID.
				Call(dialog, "RefreshMaterial");
				Assert.Equal("Reloaded", Field<TextBox>(dialog, "txtJobName").Text);
				Assert.Equal("Level 1", listArea.Text);
				Assert.Equal(1, listArea.SelectedValue);
				Assert.True(alert.Visible);
				// The alert stays for the pipe, but the default cursor marks it as opening
				// nothing; export stays enabled.
				Assert.Equal(Cursors.Default, alert.Cursor);
				Assert.True(Field<Button>(dialog, "cmdExport").Enabled);
				dialog.Close();
			}
		}

		[Fact]
		public void AListingWithoutJobsLeavesExportDisabled()
		{
			// A listing file that holds no jobs.
			LLMain.Watcher.SourceFilePath = Path.Combine(_host.Dir, "AS0000.mdb");
			using (frmExportList dialog = new frmExportList(LinkTarget.Jalnenia))
			{
				dialog.Show();
				// Processes the form's pending messages once before the checks.
				Application.DoEvents();
				Assert.False(Field<Button>(dialog, "cmdExport").Enabled);
				// No refresh has happened, so the label shows N/A.
				Assert.Equal("N/A", Field<Label>(dialog, "lblLastRefresh").Text);
				dialog.Close();
			}
		}

		[Fact]
		public void PartsBookScreenSavesAnEditedPartNumber()
		{
			using (frmPartsBook book = new frmPartsBook())
			{
				book.Show();
				DataGridView grid = Field<DataGridView>(book, "grdParts");
				// The count query returns a long, so the row count is cast to compare.
				Assert.Equal(TestFiles.Scalar(_host.Parts, "select count(*) from tblItemDetail"), (long)grid.Rows.Count);
				DataGridViewRow valve = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["ItemCode"].Value) == 602);
				// The cell is made current before its value is set, as an edit by hand would do.
				grid.CurrentCell = valve.Cells["PartNumber"];
				valve.Cells["PartNumber"].Value = "CV0602";
				Call(book, "cmdSave_Click", null, EventArgs.Empty);
			}
			// The edit of item 602 is saved with size 6, while item 202, size 3 keeps its own
			// number.
			Assert.Equal("CV0602", PartNumber(602, 6));
			Assert.Equal("TE0021", PartNumber(202, 3));
		}
	}
}
