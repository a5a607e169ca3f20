using System;
using System.Data;
using System.IO;
using LinkCommon;
using SyreNo;
using Teldazo.General;
using Xunit;
using static SelteTec.Tests.Program.ProgramHost;

namespace SelteTec.Tests.Program
{
	/// <summary>
	/// The start as Program.Main makes it (LinkApplication → LLMain.Initialize → tray)
	/// and Exit from the tray. The distribution works in the shared data folder (under Mono
	/// /usr/share/SelteTec), which starts here without the program's database.
	/// </summary>
	[Collection("ProgramData")]
	public class StartTests : IDisposable
	{
		private readonly ProgramHost _host = new ProgramHost();
		private readonly string _root;
		private readonly Options _options = Options.Instance;
		private readonly object _savedCache;

		public StartTests()
		{
			new CYVEVIADistMgr();
			_root = CYVEVIADistMgr.ROOT_FOLDER;
			Directory.CreateDirectory(_root);
			File.Delete(Path.Combine(_root, "CYVEVIAFab.mdb"));
			TestFiles.DatabaseFromFile(Path.Combine(_root, "CYVEVIAFabDist.mdb"), "src/SyreNo/CYVEVIAFabDist.sql");
			_savedCache = Swap(typeof(LLMain), "_cache", null);
			_options.CheckForUpdates = false;
			_options.FireListCYVEVIAPath = Path.Combine(_root, "CYVEVIAFab.mdb");
		}

		public void Dispose()
		{
			Swap(typeof(LLMain), "_cache", _savedCache);
			_host.Dispose();
		}

		[Fact]
		public void StartDistributesRelinksLoadsTheLookupsShowsTheTrayAndExitEndsIt()
		{
			// A size only this run's parts book has: the program's database reaches it through
			// its links once the start has relinked them.
			TestFiles.Execute(_host.Parts, "INSERT INTO tblSizeTable VALUES (99, 'relinked', '')");

			LinkApplication app = new LinkApplication();
			SystemTray tray = LLMain.Tray;

			Assert.NotNull(tray);
			Assert.True(File.Exists(Path.Combine(_root, "CYVEVIAFab.mdb")));
			Assert.Equal("relinked", LLMain.Lookup(LLMain.LookupTable.CYVEVIA_SIZE).Select("SizeID = 99")[0]["ImperialSize"]);
			Assert.Equal(3, LLMain.Lookup(LLMain.LookupTable.OUTLET).Rows.Count);
			foreach (LLMain.LookupTable table in new[] { LLMain.LookupTable.COLOR, LLMain.LookupTable.FINISH, LLMain.LookupTable.FL_END_OP, LLMain.LookupTable.CYVEVIA_END_TYPE })
				Assert.True(LLMain.Lookup(table).Rows.Count > 0, table.ToString());
			Assert.True(LLMain.Watcher.WatcherRunning());

			bool ended = false;
			app.ThreadExit += delegate { ended = true; };
			Call(tray, "Exit_Click", null, EventArgs.Empty);
			Assert.True(ended);
			Assert.Null(LLMain.Tray);
			Assert.False(LLMain.Watcher.WatcherRunning());
			tray.Dispose();
		}

		[Fact]
		public void ANewerFireListReleaseMarksTheFirstRunForThePartNumberPrompt()
		{
			TestFiles.Execute(_host.Fab, "INSERT INTO tblVersion VALUES (2, '1.0.0.3', '2027-01-01 00:00:00')");
			string conn = DBGeneral.ConnectionStringAccess(_host.Fab);
			System.Reflection.MethodInfo check = typeof(LLMain).GetMethod("CheckFireListVersion", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);

			check.Invoke(null, new object[] { conn });
			Assert.True(_options.FirstTime);
			Assert.Equal("1.0.0.3", _options.LastFireListVersion);

			// Only the last part of the version counts, and only when it is higher.
			_options.FirstTime = false;
			_options.LastFireListVersion = "2.0.0.3";
			check.Invoke(null, new object[] { conn });
			Assert.False(_options.FirstTime);
			Assert.Equal("2.0.0.3", _options.LastFireListVersion);
		}
	}
}
