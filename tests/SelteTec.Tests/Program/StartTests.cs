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
	/// J1 and J15: the start as Program.Main makes it (LinkApplication → LLMain.Initialize → tray)
	/// and Exit from the tray. The distribution works in the shared data folder (under Mono
	/// /usr/share/SelteTec); its files there are moved aside and put back.
	/// </summary>
	[Collection("ProgramData")]
	public class StartTests : IDisposable
	{
		private readonly ProgramHost _host = new ProgramHost();
		private readonly string _root;
		private readonly string _aside = TestFiles.NewFolder();
		private readonly string[] _files = { "CYVEVIAFab.mdb", "CYVEVIAFabDist.mdb" };
		private readonly Options _options = Options.Instance;
		private readonly object[] _saved;

		public StartTests()
		{
			new CYVEVIADistMgr();
			_root = CYVEVIADistMgr.ROOT_FOLDER;
			Directory.CreateDirectory(_root);
			foreach (string file in _files)
			{
				if (File.Exists(Path.Combine(_root, file)))
					File.Move(Path.Combine(_root, file), Path.Combine(_aside, file));
			}
			TestFiles.DatabaseFromFile(Path.Combine(_root, "CYVEVIAFabDist.mdb"), "002_SyreNo/src/CYVEVIAFabDist.sql");
			_saved = new object[] { _options.CheckForUpdates, _options.FirstTime, _options.LastFireListVersion,
				Field<LinkTarget>(_options, "_supportedTargets"), Swap(typeof(LLMain), "_cache", null) };
			_options.CheckForUpdates = false;
			_options.FirstTime = false;
			_options.LastFireListVersion = "1.0.0.1";
			_options.FireListCYVEVIAPath = Path.Combine(_root, "CYVEVIAFab.mdb");
			SupportedTargets(LinkTarget.ListingTransfer | LinkTarget.FireList);
		}

		public void Dispose()
		{
			_options.CheckForUpdates = (bool)_saved[0];
			_options.FirstTime = (bool)_saved[1];
			_options.LastFireListVersion = (string)_saved[2];
			SupportedTargets((LinkTarget)_saved[3]);
			Swap(typeof(LLMain), "_cache", _saved[4]);
			foreach (string file in _files)
			{
				File.Delete(Path.Combine(_root, file));
				if (File.Exists(Path.Combine(_aside, file)))
					File.Move(Path.Combine(_aside, file), Path.Combine(_root, file));
			}
			_host.Dispose();
		}

		private void SupportedTargets(LinkTarget targets)
		{
			typeof(Options).GetField("_supportedTargets", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(_options, targets);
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
