/*
 * Builds the sample parts book and listing file into a temp folder, points Options.Instance at
 * that parts book, and fills a CYVEVIAListDS for each test with the Jalnenia link target. Tests
 * then read the filled tables, the binding sources and the per-area flags. ExplodeHangers is
 * switched on the same filled dataset, and a LinkTarget change is followed by a fresh Fill.
 * Dispose puts the saved parts path back.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LinkCommon;
using LinkCommon.Datasets;
using Xunit;

namespace SelteTec.Tests.LinkCommon
{
	/// <summary>
	/// The listing dataset on the sample listing file and parts book (stubs/AutoSPRINK), built
	/// into a temp folder; the registry points the parts book there for the test and back after.
	/// </summary>
	[Collection("ProgramData")]
	public class ListDSTests : IDisposable
	{
		private readonly string _dir = TestFiles.NewFolder();
		/// <summary>
		/// Captured before the constructor changes the parts book, so Dispose can restore it.
		/// </summary>
		private readonly string _savedParts = Options.Instance.PartsPath;
		private readonly CYVEVIAListDS _ds = new CYVEVIAListDS(new LogFile());

		public ListDSTests()
		{
			Options.Instance.SetPartsBook(TestFiles.DatabaseFromFile(Path.Combine(_dir, "Parts.mdb"), "stubs/AutoSPRINK/Parts.sql"));
			_ds.DBPath = TestFiles.DatabaseFromFile(Path.Combine(_dir, "AS1001.mdb"), "stubs/AutoSPRINK/AS1001.sql");
			_ds.LinkTarget = LinkTarget.Jalnenia;
			_ds.Fill();
		}

		public void Dispose()
		{
			Options.Instance.SetPartsBook(_savedParts);
		}

		private DataRow[] Rows(DataTable table, string filter)
		{
			// An empty filter string selects every row.
			return table.Select(filter);
		}

		[Fact]
		public void FillLoadsBothJobsWithTheirListAreasAndEveryTable()
		{
			Assert.Equal(new[] { "1001", "1002" }, _ds.Job.Select(j => j.JobNumber).OrderBy(j => j));
			Assert.Equal(2, _ds.Job.FindByJobNumber("1001").GetChildRows("tblJobtblListArea").Length);
			foreach (DataTable table in _ds.Tables)
				Assert.True(table.Rows.Count > 0, table.TableName);
			Assert.Equal(CYVEVIAListDS.HangerUnit.Feet, _ds.HangerUnits);
			// Fill stamps LastRefreshTime with the current time, checked here to within one
			// minute.
			Assert.True(_ds.LastRefreshTime > DateTime.Now.AddMinutes(-1));
			Assert.Equal("AR0038", _ds.HangerDetail.Select("ItemCode = 512")[0]["PartNumber"]);
			Assert.IsType<CYVEVIAListDS>(_ds.Copy());
			// The copy keeps the derived type and the same number of pieces.
			Assert.Equal(_ds.Piece.Count, ((CYVEVIAListDS)_ds.Copy()).Piece.Count);
		}

		[Fact]
		public void BindingSourcesFollowTheCurrentJobAndListArea()
		{
			BindingSource[] sources = _ds.GetBindingSourceArray();
			// One binding source for each table of the dataset.
			Assert.Equal(_ds.Tables.Count, sources.Length);

			// Moving the job source to 1002 moves the dependent sources with it: the list area
			// becomes that job's Annex, and source 6 shows only 1002 rows.
			sources[0].Position = sources[0].Find("JobNumber", "1002");
			Assert.Equal("Annex", ((DataRowView)sources[1].Current)["ListArea"]);
			Assert.All(sources[6].Cast<DataRowView>(), r => Assert.Equal("1002", r["JobNumber"]));
			Assert.Equal(4, ((DataRowView)sources[8].Current)["HangerID"]);

			sources[0].Position = sources[0].Find("JobNumber", "1001");
			// Picking list area 2 of job 1001 narrows sources 6 and 12 and moves source 8 to
			// hanger 3, whose rows fill source 11.
			sources[1].Position = sources[1].Find("ListAreaID", 2);
			Assert.Equal(7, sources[6].Count);
			Assert.Equal(2, sources[12].Count);
			Assert.Equal(3, ((DataRowView)sources[8].Current)["HangerID"]);
			Assert.All(sources[11].Cast<DataRowView>(), r => Assert.Equal(3, r["HangerID"]));
		}

		[Fact]
		public void BadPartsAndPartNumberOverridesAreTheListAreasOwn()
		{
			Assert.True(_ds.HasBadParts("1001", 1));
			Assert.False(_ds.HasBadParts("1001", 2));
			// Item 9001 is the only bad item, which is why only list area 1 reports bad parts.
			Assert.Equal(9001, Rows(_ds.BadItems, "").Single()["ItemCode"]);

			// The 1" pipe has no part number in the parts book and takes the default.
			Assert.True(_ds.HasPNOverride("1001", 1));
			Assert.False(_ds.HasPNOverride("1001", 2));
			Assert.Equal(Options.Instance.FireListDefaultPipe, Rows(_ds.Piece, "PieceID = 3")[0]["PipePartNumber"]);
		}

		[Fact]
		public void OnlyTheFireListTargetTakesTheDefaultPipe()
		{
			_ds.LinkTarget = LinkTarget.BOM;
			// Refilling with the BOM target recomputes the pieces, so piece 3 keeps its null part
			// number.
			_ds.Fill();
			Assert.False(_ds.HasPNOverride("1001", 1));
			Assert.True(Rows(_ds.Piece, "PieceID = 3")[0].IsNull("PipePartNumber"));
		}

		[Fact]
		public void ExplodedMaterialListShowsTheComponentsOfHangersAndKits()
		{
			string area = "JobNumber = '1001' AND ListAreaID = 1";
			_ds.ExplodeHangers = false;
			// Unexploded, item 501 is listed as itself, twice, and item 512 not at all.
			Assert.Equal(2, Rows(_ds.BOM, area + " AND ItemCode = 501").Length);
			Assert.Empty(Rows(_ds.BOM, area + " AND ItemCode = 512"));

			_ds.ExplodeHangers = true;
			// Exploded, 501 and 601 drop out and component rows such as 512, 603 and 602 take
			// their place with their own quantities and sizes.
			Assert.Empty(Rows(_ds.BOM, area + " AND ItemCode IN (501, 601)"));
			Assert.Equal(6.0, Rows(_ds.BOM, area + " AND ItemCode = 512")[0]["Quantity"]);
			Assert.Equal(2.0, Rows(_ds.BOM, area + " AND ItemCode = 603")[0]["Quantity"]);
			Assert.Equal("2\"", Rows(_ds.BOM, area + " AND ItemCode = 602")[0]["ImperialSize"]);
		}
	}
}
