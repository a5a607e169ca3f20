/*
 * Runs a real SystemTray whose watcher watches the temp folder. The tests create, change and
 * delete a listing file there and poll the tray icon's text to see each change of state. The file
 * name is random per test, starting with AS and ending in .mdb, so runs never see each other's
 * files. Dispose stops the watcher before it disposes the tray, then deletes the file and the
 * host.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LinkCommon;
using Xunit;
using static SelteTec.Tests.Program.ProgramHost;

namespace SelteTec.Tests.Program
{
	/// <summary>
	/// Watching, pausing and resuming: the tray over the watcher of the temp folder, with a listing file of its own name
	/// appearing, changing and going away there.
	/// </summary>
	[Collection("ProgramData")]
	public class TrayTests : IDisposable
	{
		private readonly ProgramHost _host = new ProgramHost();
		private readonly SystemTray _tray = new SystemTray();
		/// <summary>
		/// The tray's private icon; its Text shows the watcher's state.
		/// </summary>
		private readonly NotifyIcon _notify;
		private readonly string _file = Path.Combine(Path.GetTempPath(), "AS" + Guid.NewGuid().ToString("N") + ".mdb");

		public TrayTests()
		{
			// Read once, after the tray has built its icon.
			_notify = Field<NotifyIcon>(_tray, "_notify");
		}

		public void Dispose()
		{
			_tray.StopWatcher();
			_tray.Dispose();
			File.Delete(_file);
			_host.Dispose();
		}

		/// <summary>
		/// Pumps messages until the icon shows the text or the time runs out, 5 seconds by default.
		/// </summary>
		private bool Shows(string text, int milliseconds = 5000)
		{
			return Pump(() => _notify.Text == text, milliseconds);
		}

		[Fact]
		public void AListingFileLightsTheTrayForTheExportAndItsDeletionPutsItBack()
		{
			File.WriteAllText(_file, "");
			Assert.True(Shows("New Listing Data"));
			// The watcher keeps the path of the file that appeared, and a new export dialog takes
			// it as its source.
			Assert.Equal(_file, LLMain.Watcher.SourceFilePath);
			using (frmExportList export = new frmExportList(LinkTarget.BOM))
				Assert.Equal(_file, Field<ListExport>(export, "_myExport").SourceFilePath);

			File.Delete(_file);
			Assert.True(Shows("No Current Job"));
			// The path of the last file stays for the export dialog.
			Assert.Equal(_file, LLMain.Watcher.SourceFilePath);
		}

		[Fact]
		public void WithoutThePartsBookExportStaysClosed()
		{
			// Points the parts book at a file that doesn't exist in the host folder.
			Options.Instance.SetPartsBook(Path.Combine(_host.Dir, "none.mdb"));
			using (SystemTray tray = new SystemTray())
			{
				int opened = 0;
				// The manual export opens no dialog, so the counter stays 0, and the menu item is
				// disabled.
				Dialog<frmExportList>(() => Call(tray, "mnuManual_Click", null, EventArgs.Empty), f => opened++);
				Assert.Equal(0, opened);
				Assert.False(Field<MenuItem>(tray, "mnuManual").Enabled);
			}
		}

		[Fact]
		public void PauseStopsWatchingAndResumeWatchesAgain()
		{
			MenuItem pause = Field<MenuItem>(_tray, "mnuPause");
			Call(_tray, "mnuPause_Click", pause, EventArgs.Empty);
			Assert.Equal("&Resume", pause.Text);
			Assert.False(LLMain.Watcher.WatcherRunning());
			File.WriteAllText(_file, "");
			// Waits only 1.5 seconds for a change that must not come.
			Assert.False(Shows("New Listing Data", 1500));

			Call(_tray, "mnuPause_Click", pause, EventArgs.Empty);
			Assert.Equal("&Pause", pause.Text);
			// Appending changes the existing file, so after resuming the watcher must react to a
			// change and not just to a new file.
			File.AppendAllText(_file, "changed");
			Assert.True(Shows("New Listing Data"));
		}
	}
}
