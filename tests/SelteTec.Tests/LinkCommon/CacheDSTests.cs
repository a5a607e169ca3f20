/*
 * Fills a CacheDS from three .mdb files built in a temp folder from SQL scripts, then checks
 * FireList inventory lookups and part-number defaults under Options.Instance.UseLocalPartNumbers.
 * That option is shared across the process, so a field initializer captures its value and Dispose
 * restores it. DefaultNumber reads the expected answer straight from the distribution file rather
 * than hard-coding it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using LinkCommon;
using LinkCommon.Datasets;
using Teldazo.General;
using Xunit;

namespace SelteTec.Tests.LinkCommon
{
	/// <summary>
	/// The lookup cache on the shipped distribution database, the sample parts book and FireList's
	/// inventory, each built from its SQL. Options.Instance is the shared one (ProgramData).
	/// </summary>
	[Collection("ProgramData")]
	public class CacheDSTests : IDisposable
	{
		private readonly string _dir = TestFiles.NewFolder();
		private readonly string _fab;
		private readonly string _parts;
		private readonly CacheDS _cache = new CacheDS();
		private readonly bool _useLocal = Options.Instance.UseLocalPartNumbers;

		public CacheDSTests()
		{
			_fab = TestFiles.DatabaseFromFile(Path.Combine(_dir, "CYVEVIAFab.mdb"), "src/SyreNo/CYVEVIAFabDist.sql");
			_parts = TestFiles.DatabaseFromFile(Path.Combine(_dir, "Parts.mdb"), "stubs/AutoSPRINK/Parts.sql");
			string matl = TestFiles.DatabaseFromFile(Path.Combine(_dir, "Matl.mdb"), "stubs/FireList/Matl.sql");
			_cache.Fill(DBGeneral.ConnectionStringAccess(_fab), DBGeneral.ConnectionStringAccess(_parts, "seidb"),
				DBGeneral.ConnectionStringAccess(matl, "fff"), Fabricator.Jalnenia);
		}

		public void Dispose()
		{
			Options.Instance.UseLocalPartNumbers = _useLocal;
		}

		/// <summary>A default FireList number of the fabricator: item code, size and number.</summary>
		private object[] DefaultNumber()
		{
			// The three reads share this ORDER BY and LIMIT 1, so they describe one row:
			// fabricator 1's lowest item code, then lowest size.
			string sql = "SELECT {0} FROM tblFLPartNumber WHERE FabricatorID = 1 ORDER BY ItemCode, ItemSize LIMIT 1";
			return new object[] { Convert.ToInt32(TestFiles.Scalar(_fab, string.Format(sql, "ItemCode"))),
				Convert.ToInt32(TestFiles.Scalar(_fab, string.Format(sql, "ItemSize"))), TestFiles.Scalar(_fab, string.Format(sql, "ListNo")) };
		}

		[Fact]
		public void ListedPartFindsItsFireListItemAndAnUnknownPartNone()
		{
			Options.Instance.UseLocalPartNumbers = true;
			// With local numbers on, the lookup goes by the part number string, and an unknown one
			// yields null.
			Assert.Equal("PI40", _cache.FLInventoryByPartNumber(0, 0, "PI4021").Abbr);
			Assert.Null(_cache.FLInventoryByPartNumber(0, 0, "NO-SUCH-PART"));
		}

		[Fact]
		public void WithoutLocalPartNumbersTheFabricatorsDefaultNumberIsUsed()
		{
			object[] item = DefaultNumber();
			Options.Instance.UseLocalPartNumbers = false;
			// With them off, the unknown part number is ignored and the item code and size pick
			// the fabricator's default.
			Assert.Equal(item[2], _cache.FLInventoryByPartNumber((int)item[0], (int)item[1], "NO-SUCH-PART").ListNo);
		}

		[Fact]
		public void InitializePartNumbersWritesTheDefaultsIntoThePartsBook()
		{
			object[] item = DefaultNumber();
			// Every detail row gets a marker first, so the check proves the call overwrote it.
			TestFiles.Execute(_parts, "UPDATE tblItemDetail SET PartNumber = 'OLD'");

			_cache.InitializePartNumbers();

			Assert.Equal(item[2], TestFiles.Scalar(_parts, string.Format("SELECT PartNumber FROM tblItemDetail WHERE ItemCode = {0} AND ItemSize = {1}", item[0], item[1])));
		}

		[Fact]
		public void CacheHoldsThePartsBookItemsAndTheBOMColumns()
		{
			object[] item = DefaultNumber();
			// The parts book row for the default item must be in the cache with its size filled
			// in.
			Assert.NotNull(_cache.CYVEVIAInventory.FindByItemCodeItemSize((int)item[0], (int)item[1]).ImperialSize);
			// In file order, the default of the BOM export's columns.
			Assert.Equal(new[] { "Quantity", "PartNumber", "Description", "Cost" }, _cache.BOMExport.Rows.Cast<DataRow>().Select(r => r["ColumnName"]));
		}
	}
}
