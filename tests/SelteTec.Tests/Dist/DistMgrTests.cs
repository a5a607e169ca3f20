/*
 * Checks CYVEVIADistMgr.VerifyDatabase against shipped and production .mdb files built from SQL
 * scripts. Each test builds a shipped file in _dir and takes a manager from Manager, which points
 * the static ROOT_FOLDER at _dir. It then runs one distribution type and action and reads Result
 * and the resulting files back through TestFiles. CYVEVIA_FAB's production path is fixed in the
 * constructor and deleted before and after each test, while the QUOTIFIER types find production
 * through registry values written by Point. Release dates in tblVersion decide whether the shipped
 * file counts as newer.
 */
using System;
using System.IO;
using Microsoft.Win32;
using SyreNo;
using Xunit;

namespace SelteTec.Tests.Dist
{
	/// <summary>
	/// Database distribution through CYVEVIADistMgr.VerifyDatabase, on files made from SQL. The manager's root folder
	/// and the production paths are process-wide, so these run in the ProgramData collection.
	/// </summary>
	[Collection("ProgramData")]
	public class DistMgrTests : IDisposable
	{
		/// <summary>
		/// Script template for a version table and the qGetVersion view, where {0} is the release
		/// date; the view orders by ReleaseDate descending, so its first row is the latest release.
		/// </summary>
		private const string VERSION = "CREATE TABLE tblVersion (Version TEXT, ReleaseDate DATETIME); INSERT INTO tblVersion VALUES ('1', '{0}'); CREATE VIEW qGetVersion AS SELECT * FROM tblVersion ORDER BY ReleaseDate DESC;";
		private const string QUOTIFIER_KEY = @"SOFTWARE\ZENSARIA, Inc.\QUOTIFER\DATABASE";
		private readonly string _dir = TestFiles.NewFolder();
		/// <summary>
		/// Read from ROOT_FOLDER right after a manager is built and before Manager moves
		/// ROOT_FOLDER to _dir, so the shipped file is looked for in _dir while production keeps
		/// this path.
		/// </summary>
		private readonly string _fabProd;

		public DistMgrTests()
		{
			// Loading the configuration resolves CYVEVIA_FAB's production under [ProgramData].
			new CYVEVIADistMgr();
			_fabProd = Path.Combine(CYVEVIADistMgr.ROOT_FOLDER, "CYVEVIAFab.mdb");
			// Creating the folder first keeps File.Delete from throwing when the folder is
			// missing; File.Delete on an absent file does nothing.
			Directory.CreateDirectory(CYVEVIADistMgr.ROOT_FOLDER);
			File.Delete(_fabProd);
		}

		public void Dispose()
		{
			File.Delete(_fabProd);
		}

		private CYVEVIADistMgr Manager()
		{
			CYVEVIADistMgr mgr = new CYVEVIADistMgr();
			// ROOT_FOLDER is static, so this assignment holds for every later manager in the
			// process, not just the one returned.
			CYVEVIADistMgr.ROOT_FOLDER = _dir;
			return mgr;
		}

		private string ShippedFab()
		{
			// Builds the shipped CYVEVIA_FAB file in _dir from its script and returns the path,
			// which tests copy to seed production.
			return TestFiles.DatabaseFromFile(Path.Combine(_dir, "CYVEVIAFabDist.mdb"), "src/SyreNo/CYVEVIAFabDist.sql");
		}

		private static void Point(string value, string path)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(QUOTIFIER_KEY))
				key.SetValue(value, path);
		}

		[Fact]
		public void MissingProductionIsCreatedFromTheShippedFile()
		{
			ShippedFab();
			CYVEVIADistMgr mgr = Manager();
			mgr.VerifyDatabase(CYVEVIADistMgr.DistributionType.CYVEVIA_FAB, CYVEVIADistMgr.DistAction.Update);
			Assert.Equal(CYVEVIADistMgr.DistResult.Created, mgr.Result);
			Assert.Equal("1.0.0.1", TestFiles.Scalar(_fabProd, "select Version from qGetVersion"));
		}

		[Fact]
		public void CurrentProductionIsLeftAlone()
		{
			File.Copy(ShippedFab(), _fabProd);
			TestFiles.Execute(_fabProd, "insert into colors values (99, 'MINE')");
			CYVEVIADistMgr mgr = Manager();
			mgr.VerifyDatabase(CYVEVIADistMgr.DistributionType.CYVEVIA_FAB, CYVEVIADistMgr.DistAction.Update);
			Assert.Equal(CYVEVIADistMgr.DistResult.NoAction, mgr.Result);
			// The count includes the inserted row, so it would be one lower had the shipped file
			// replaced production.
			Assert.Equal(5L, TestFiles.Scalar(_fabProd, "select count(*) from colors"));
		}

		[Fact]
		public void NewerReleaseKeepsTheUsersRowsWithBackupAndLog()
		{
			File.Copy(ShippedFab(), _fabProd);
			// Backdating production makes the shipped release newer; the colour and outlet
			// 10000001 stand for user rows, and outlet 9 is a low-numbered one.
			TestFiles.Execute(_fabProd, "update tblVersion set ReleaseDate = '2020-01-01 00:00:00'; insert into colors values (99, 'MINE'); insert into Outlets values (10000001, 'MOL', 'M'), (9, 'OLD', 'O');");
			CYVEVIADistMgr mgr = Manager();
			mgr.VerifyDatabase(CYVEVIADistMgr.DistributionType.CYVEVIA_FAB, CYVEVIADistMgr.DistAction.Update);

			Assert.Equal(CYVEVIADistMgr.DistResult.Updated, mgr.Result);
			Assert.Equal("2026-12-01 00:00:00", Convert.ToDateTime(TestFiles.Scalar(_fabProd, "select ReleaseDate from qGetVersion")).ToString("yyyy-MM-dd HH:mm:ss"));
			Assert.Equal("MINE", TestFiles.Scalar(_fabProd, "select Color from colors where CYVEVIAColorID = 99"));
			Assert.Equal("MOL", TestFiles.Scalar(_fabProd, "select Abbr from Outlets where OutletID = 10000001"));
			// Both outlets were user inserts, yet only 10000001 carries over into the updated
			// production.
			Assert.Equal(0L, TestFiles.Scalar(_fabProd, "select count(*) from Outlets where OutletID = 9"));
			// The backup sits beside production and is named with the month and day without
			// leading zeros, then the year; it must still hold both outlets as they were before
			// the update.
			string backup = Path.Combine(Path.GetDirectoryName(_fabProd), "CYVEVIAFab" + DateTime.Today.Month + "-" + DateTime.Today.Day + "-" + DateTime.Today.Year + ".mdb");
			Assert.Equal(2L, TestFiles.Scalar(backup, "select count(*) from Outlets where OutletID in (9, 10000001)"));
			// Removed here because Dispose only deletes _fabProd.
			File.Delete(backup);
			Assert.Contains("DISTRIBUTION COMPLETED", File.ReadAllText(mgr.LogPath));
		}

		[Fact]
		public void PartsBookCarriesTheUsersEditsOfShippedItems()
		{
			string items = "CREATE TABLE tblItem (ItemCode INTEGER PRIMARY KEY, Description TEXT, DiscountOverRide DOUBLE, NYCSheet TEXT, AdobePDF TEXT, CSFMSheet TEXT, Comments TEXT);" +
				"CREATE TABLE tblItemDetail (ItemCode INTEGER, ItemSize TEXT, BaseCost DOUBLE, Price1 DOUBLE, Price2 DOUBLE, Price3 DOUBLE, Price4 DOUBLE, Price5 DOUBLE, Labor1 DOUBLE, Labor2 DOUBLE, Labor3 DOUBLE, Labor4 DOUBLE, Labor5 DOUBLE, TechLabor1 DOUBLE, TechLabor2 DOUBLE, TechLabor3 DOUBLE, TechLabor4 DOUBLE, TechLabor5 DOUBLE);" +
				"CREATE TABLE tblCopyUserData (TableName TEXT, TableType TEXT, CodeField TEXT, InsertOrder INTEGER); INSERT INTO tblCopyUserData VALUES ('tblItem', 'I', 'ItemCode', 1), ('tblItemDetail', 'I', 'ItemCode', 2);";
			// The release has the later date, and tblCopyUserData names tblItem then
			// tblItemDetail, matched on ItemCode.
			TestFiles.Database(Path.Combine(_dir, "qpDist.mdb"), string.Format(VERSION, "2026-12-01") + items +
				"INSERT INTO tblItem VALUES (1, 'Elbow', 0, NULL, NULL, NULL, 'shipped'); INSERT INTO tblItemDetail (ItemCode, ItemSize, BaseCost, Price1) VALUES (1, '1', 2.5, 3);");
			// Production edits shipped item 1 (discount, comment, detail cost 4 and price 5) and
			// adds its own item 10000001.
			string prod = TestFiles.Database(Path.Combine(_dir, "qParts.mdb"), string.Format(VERSION, "2020-01-01") + items +
				"INSERT INTO tblItem VALUES (1, 'Elbow', 0.1, NULL, NULL, NULL, 'mine'), (10000001, 'My tee', 0, NULL, NULL, NULL, NULL); INSERT INTO tblItemDetail (ItemCode, ItemSize, BaseCost, Price1) VALUES (1, '1', 4, 5), (10000001, '2', 7, 8);");
			// QUOTIFIER_PARTS finds its production file through this registry value.
			Point("AlarmCADDBPath", prod);

			CYVEVIADistMgr mgr = Manager();
			mgr.VerifyDatabase(CYVEVIADistMgr.DistributionType.QUOTIFIER_PARTS, CYVEVIADistMgr.DistAction.Update);

			Assert.Equal(CYVEVIADistMgr.DistResult.Updated, mgr.Result);
			Assert.Equal("mine", TestFiles.Scalar(prod, "select Comments from tblItem where ItemCode = 1"));
			Assert.Equal(4.0, TestFiles.Scalar(prod, "select BaseCost from tblItemDetail where ItemCode = 1"));
			// The user's comment and cost 4 win over the shipped comment and cost 2.5, and the
			// user's own item keeps its price of 8.
			Assert.Equal(8.0, TestFiles.Scalar(prod, "select Price1 from tblItemDetail where ItemCode = 10000001"));
		}

		[Fact]
		public void MasterRefillsTheActiveTablesFromProduction()
		{
			string tables = "CREATE TABLE tblTableList (TableName TEXT, active BOOLEAN, TableGroup INTEGER, DeleteOrder INTEGER, InsertOrder INTEGER); INSERT INTO tblTableList VALUES ('tblRate', TRUE, 1, 1, 1), ('tblNote', FALSE, 1, 2, 2);" +
				"CREATE TABLE tblRate (RateID INTEGER, Rate DOUBLE); CREATE TABLE tblNote (Note TEXT);";
			TestFiles.Database(Path.Combine(_dir, "qmDist.mdb"), string.Format(VERSION, "2026-12-01") + tables + "INSERT INTO tblRate VALUES (1, 1.5); INSERT INTO tblNote VALUES ('shipped');");
			string prod = TestFiles.Database(Path.Combine(_dir, "qMaster.mdb"), string.Format(VERSION, "2020-01-01") + tables + "INSERT INTO tblRate VALUES (1, 9), (2, 10); INSERT INTO tblNote VALUES ('mine');");
			Point("MasterDBPath", prod);

			CYVEVIADistMgr mgr = Manager();
			mgr.VerifyDatabase(CYVEVIADistMgr.DistributionType.QUOTIFIER_MASTER, CYVEVIADistMgr.DistAction.Update);

			// 19 is production's 9 + 10, so the active tblRate was refilled from production rather
			// than taking the shipped 1.5.
			Assert.Equal(19.0, TestFiles.Scalar(prod, "select sum(Rate) from tblRate"));
			// The inactive tblNote took the shipped row in place of production's.
			Assert.Equal("shipped", TestFiles.Scalar(prod, "select Note from tblNote"));

			// A release without its table list fails, and says so, with production left as it was.
			TestFiles.Execute(prod, "update tblVersion set ReleaseDate = '2020-01-01 00:00:00'");
			TestFiles.Execute(Path.Combine(_dir, "qmDist.mdb"), "drop table tblTableList");
			Assert.ThrowsAny<Exception>(() => mgr.VerifyDatabase(CYVEVIADistMgr.DistributionType.QUOTIFIER_MASTER, CYVEVIADistMgr.DistAction.Update));
			Assert.Equal(CYVEVIADistMgr.DistResult.Error, mgr.Result);
			// Still 19, so the failed run left production's rows as the first run wrote them.
			Assert.Equal(19.0, TestFiles.Scalar(prod, "select sum(Rate) from tblRate"));
		}

		[Fact]
		public void CopyModeCopiesTheShippedFile()
		{
			File.Copy(ShippedFab(), _fabProd);
			TestFiles.Execute(_fabProd, "update tblVersion set ReleaseDate = '2020-01-01 00:00:00'; insert into colors values (99, 'MINE');");
			CYVEVIADistMgr mgr = Manager();
			mgr.VerifyDatabase(CYVEVIADistMgr.DistributionType.CYVEVIA_FAB, CYVEVIADistMgr.DistAction.Copy);
			Assert.Equal(CYVEVIADistMgr.DistResult.Created, mgr.Result);
			// Same start as the update test, but Copy replaces production with the shipped file
			// and reports Created, so the user's colour is gone.
			Assert.Equal(0L, TestFiles.Scalar(_fabProd, "select count(*) from colors where CYVEVIAColorID = 99"));
		}

		[Fact]
		public void MissingDistributionFileIsReported()
		{
			CYVEVIADistMgr mgr = Manager();
			// No shipped file was built in _dir, so looking up the distribution file fails.
			ApplicationException ex = Assert.Throws<ApplicationException>(() => mgr.VerifyDatabase(CYVEVIADistMgr.DistributionType.CYVEVIA_FAB, CYVEVIADistMgr.DistAction.Update));
			Assert.StartsWith("Distribution Database not found - ", ex.Message);
		}
	}
}
