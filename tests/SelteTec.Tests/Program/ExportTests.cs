/*
 * Runs the FireList, transfer-file and BOM exports from the ProgramHost fixture's listing and
 * reads their output back. FireList job files and compacted listings are read through OleDb, BOM
 * files as text, and list-app packages by binary deserialization. Exports are prepared with
 * ProgramHost's Filled, given a target path, and run for job 1001 with one list area, or null for
 * every area. Private conversion rules of FireListExport are called directly through reflection.
 */
extern alias App;
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using LinkCommon;
using LinkCommon.Datasets;
using Teldazo.Access;
using Teldazo.General;
using Xunit;
using static SelteTec.Tests.Program.ProgramHost;

namespace SelteTec.Tests.Program
{
	/// <summary>
	/// The three exports and MaterialData on the sample listing (job 1001, list area 1 unless
	/// said), with the host files of ProgramHost and the lookups loaded as the start loads them.
	/// </summary>
	[Collection("ProgramData")]
	public class ExportTests : IDisposable
	{
		/// <summary>
		/// Each test gets a fresh host; its folder and listing are copied into fields, and Dispose
		/// hands cleanup back to it.
		/// </summary>
		private readonly ProgramHost _host = new ProgramHost();
		private readonly string _dir;
		private readonly string _listing;
		private readonly Options _options = Options.Instance;

		public ExportTests()
		{
			_dir = _host.Dir;
			_listing = _host.Listing;
		}

		public void Dispose()
		{
			_host.Dispose();
		}

		private static DataTable Read(string path, string sql)
		{
			// The App alias takes the OleDb types from the assembly referenced under that alias.
			using (App::System.Data.OleDb.OleDbConnection conn = new App::System.Data.OleDb.OleDbConnection(DBGeneral.ConnectionStringAccess(path)))
			{
				conn.Open();
				DataSet ds = AccessHelper.ExecuteDataset(conn, CommandType.Text, sql);
				DataTable table = ds.Tables[0];
				// Removing the table from its DataSet lets it be returned on its own after the
				// connection closes.
				ds.Tables.Remove(table);
				return table;
			}
		}

		/// <summary>Exports the list area to a FireList job file and reads back the rows that sql selects.</summary>
		private DataTable FireList(int? listAreaID, bool explode, string sql)
		{
			string job = Path.Combine(_dir, "1001.JOB");
			FireListExport export = Filled(new FireListExport(_listing));
			export.ExplodeHangers = explode;
			export.TargetFilePath = job;
			// Writes 1001.JOB into _dir for the given area, or for every area when listAreaID is
			// null.
			export.Export("1001", listAreaID, true);
			return Read(job, sql);
		}

		private static string[] Rows(DataTable table)
		{
			// Rows become pipe-joined strings; DBNull prints as empty, which is why some expected
			// rows end in a bar or hold two in a row.
			return table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
		}

		/// <summary>Runs a private rule of the FireList export.</summary>
		private static object Rule(string method, params object[] args)
		{
			// Each call uses a new FireListExport, so a rule runs without any state from an
			// export.
			return typeof(FireListExport).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new FireListExport(), args);
		}

		[Fact]
		public void FireListExportWritesTheJobFileOfTheListArea()
		{
			// An extra outlet row is added before export, so the Outlets table has one more entry
			// to check.
			TestFiles.Execute(_listing, "INSERT INTO tblOutlet VALUES (3, '1001', 1, 301, 6, 14, 1, 1.0, 0)");
			DataRow header = FireList(1, false, "select * from JobHeader").Rows[0];
			Assert.Equal(new object[] { "1001", "Main Street Office", "100 Main St", "", "Springfield", "PO-7788" }, header.ItemArray.Take(6));
			Assert.Equal(new DateTime(2026, 6, 1), header["DateReqd"]);
			// Items without a FireList part: the kit's parts and the item missing from the parts book.
			Assert.Equal("Check Valve (2\") - 1\r\nPressure Gauge (½\") - 2\r\nCustom Drain Valve (1\") - 1.0\r\n", header["NonStock"]);
			Assert.Equal(new[] { "PI40|RED|Black|TT", "LOOSE PICKS|None|Black|TT" },
				Rows(Read(Path.Combine(_dir, "1001.JOB"), "select PipeCode, Color, Finish, EndOp from PipeGroup order by SortOrder")));
			Assert.Equal(new[] { "1|2|21|0|1-A|2|GG|N/F|", "1|1|10|6|1-B|2|GT|TEE|BULL", "1|4|5|3|UNKNOWN|1|TT|EL90|",
				"2|12||||||HEAD|", "2|1||||||SOL|", "2|1||||||SOL|", "2|4|||#1-A|||RING|", "2|2|||#2|||RING|" },
				Rows(Read(Path.Combine(_dir, "1001.JOB"), "select PipeID, Qty, Feet, sInch, Label, SizeP, EndOp, Abbr, Size4 from Line order by PipeID, ID")));
			// Outlets measure from the one before; an arrow pointing left mirrors the angle (0 stays 0).
			Assert.Equal(new[] { "1|1|3|0|T|1|1", "1|2|7|0|H|2|1/2", "2|1|5|0|H|4|1/2", "3|1|1|0|T|1|2" },
				Rows(Read(Path.Combine(_dir, "1001.JOB"), "select LineID, SortOrder, Feet, sInch, Outlet, Orien, Size from Outlets order by ID")));
		}

		[Theory]
		[InlineData(1, false, new[] { "#1-A|RING|30", "#2|RING|18" })]
		[InlineData(2, true, new[] { "H3|RING|", "H3|ROD|24", "H3|CLMP|" })]
		public void HangerLinesCarryTheirLabelAndTheRodLengthInInches(int listAreaID, bool explode, string[] lines)
		{
			// Area 1 unexploded gives one labelled RING line per hanger with the rod length in
			// Size2; area 2 exploded splits hanger H3 into ring, rod and clamp, with only the rod
			// carrying 24.
			Assert.Equal(lines, Rows(FireList(listAreaID, explode, "select Label, Abbr, Size2 from Line where Label is not null and Feet is null order by ID")));
		}

		[Fact]
		public void PlasticSticksOfOneCodeAndSizeMakeOneLineCountingThem()
		{
			// Two more sticks of code 701, size 3, with lengths 20 and 12, go into list area 2.
			TestFiles.Execute(_listing, "INSERT INTO tblPlasticStick VALUES ('1001', 2, 701, 3, 20.0), ('1001', 2, 701, 3, 12.0)");
			// The Qty of 3 on the single CPVC line counts sticks; it does not sum their lengths.
			Assert.Equal(new[] { "CPVC|3", "CPEL|1", "CPTE|1", "CPEL|1" }, Rows(FireList(2, false, "select Abbr, Qty from Line where Abbr like 'CP%' order by ID")));
		}

		[Theory]
		[InlineData(4.99, 5, "0")]
		[InlineData(3.3, 3, "3.5")]
		[InlineData(10.5, 10, "6")]
		public void LengthsRoundToTheHalfInchAndAFullFoot(double feet, int wholeFeet, string inches)
		{
			// 4.99 ft is 59.88 in, which rounds to 60 and so to 5 ft 0 in; 3.3 ft leaves 3.6 in,
			// which rounds to 3.5; 10.5 ft is 10 ft 6 in exactly.
			Assert.Equal(wholeFeet, Rule("GetFeet", feet));
			Assert.Equal(inches, Rule("GetInches", feet));
		}

		[Theory]
		[InlineData("FireListEndOp", 1, 2, "TG")]
		[InlineData("FireListEndOp", 2, 9, "GT")]
		[InlineData("FireListFinish", "Pipe", 2, "Galv")]
		[InlineData("FireListFinish", "Fitting", 2, "Galv")]
		[InlineData("FireListFinish", "Pipe", 7, "Black")]
		[InlineData("FireListColor", 1, null, "RED")]
		[InlineData("FireListColor", 9, null, "NONE")]
		[InlineData("OutletCode", "OT0024", null, "T")]
		[InlineData("OutletCode", "TE0021", null, "P")]
		public void LookupsTranslateToFireListCodesWithDefaults(string rule, object first, object second, string code)
		{
			// FireListFinish takes a private nested FinishType, so the text is parsed into it;
			// OutletCode takes the FLInventory row found by ListNo in the cache the start loaded.
			if (rule == "FireListFinish")
				first = Enum.Parse(typeof(FireListExport).GetNestedType("FinishType", BindingFlags.NonPublic), (string)first);
			if (rule == "OutletCode")
				first = LCMain.CacheDS.FLInventory.FindByListNo((string)first);
			// A null second argument means the rule takes only one.
			Assert.Equal(code, second == null ? Rule(rule, first) : Rule(rule, first, second));
		}

		[Theory]
		[InlineData(PackageFormat.ListApp)]
		[InlineData(PackageFormat.ADXFileFormat)]
		public void TransferFileZipsTheListAreasDatasetOrTheCompactedListing(PackageFormat format)
		{
			// The package format is set on the shared options, which the export reads.
			_options.PackageFormat = format;
			string target = Path.Combine(_dir, "1001_10_00.mtf");
			TransferFileExport export = Filled(new TransferFileExport(_listing));
			export.TransferMethod = TransferMethod.Local;
			export.TargetFilePath = target;
			// Exports job 1001, list area 2; the package holds a single zip entry, which is
			// extracted to a file for reading.
			export.Export("1001", 2, false);
			string entry = Path.Combine(_dir, "entry");
			using (ZipArchive zip = ZipFile.OpenRead(target))
				zip.Entries.Single().ExtractToFile(entry);
			// Both jobs remain in tblJob, so this format ships the listing file as a whole.
			if (format == PackageFormat.ADXFileFormat)
				Assert.Equal(2L, Read(entry, "select count(*) from tblJob").Rows[0][0]);
			else
				using (Stream stream = File.OpenRead(entry))
				{
					// This format holds a serialized CYVEVIAListDS cut down to the one job and
					// list area, with the area ID also stored in its Control table.
					CYVEVIAListDS ds = (CYVEVIAListDS)new BinaryFormatter().Deserialize(stream);
					Assert.Equal("1001|2", ds.Job.Single().JobNumber + "|" + ds.ListArea.Single().ListAreaID);
					Assert.Equal("2", ds.Control.FindByName("ListAreaID").Value);
				}
		}

		[Theory]
		[InlineData(BOMExportFormat.CSV, true, "PartNumber,Description", "\"SH0012\",\" 1/2\"\" - Pendent Sprinkler K5.6\"")]
		[InlineData(BOMExportFormat.TAB, false, "PartNumber\tDescription", "\"SH0012\"\t\"½\"\" - Pendent Sprinkler K5.6\"")]
		public void BOMFileHasTheChosenColumnsSeparatedAndSizesTranslated(BOMExportFormat format, bool translate, string title, string line)
		{
			_options.BOMExportFormat = format;
			// Only the CSV case translates sizes, turning the ½ glyph into 1/2 with a leading
			// space, as the expected lines show.
			_options.TranslateSizes = translate;
			DataTable columns = new DataTable("BOMExportList");
			columns.Columns.Add("ColumnName", typeof(string));
			columns.Rows.Add("PartNumber");
			columns.Rows.Add("Description");
			// Replacing BOMExportList limits the file to these two columns, in this order, which
			// also form the title line.
			_options.BOMExportList = columns;
			BOMExport export = Filled(new BOMExport(_listing));
			export.TargetFilePath = Path.Combine(_dir, "1001_10_00." + format);
			export.Export("1001", 1, false);
			string[] file = File.ReadAllLines(export.TargetFilePath);
			Assert.Equal(title, file[0]);
			Assert.Contains(line, file);
			// One title line plus one line for each BOM row of the list area.
			Assert.Equal(export.CurrentCYVEVIAListDS.BOM.Select("JobNumber = '1001' and ListAreaID = 1").Length + 1, file.Length);
		}

		[Fact]
		public void WithoutAListAreaTheExportsTakeEveryListAreaOfTheJob()
		{
			// With no list area, each area of job 1001 contributes its own HEAD line, 12 and 6.
			Assert.Equal(new[] { "HEAD|12", "HEAD|6" }, Rows(FireList(null, false, "select Abbr, Qty from Line where Abbr = 'HEAD' order by ID")));

			BOMExport bom = Filled(new BOMExport(_listing));
			bom.TargetFilePath = Path.Combine(_dir, "1001_10_00.CSV");
			bom.Export("1001", null, false);
			// Without a list area, the BOM file has a line for every BOM row of the job, plus the
			// title.
			Assert.Equal(bom.CurrentCYVEVIAListDS.BOM.Select("JobNumber = '1001'").Length + 1, File.ReadAllLines(bom.TargetFilePath).Length);

			_options.PackageFormat = PackageFormat.ListApp;
			TransferFileExport transfer = Filled(new TransferFileExport(_listing));
			transfer.TransferMethod = TransferMethod.Local;
			transfer.TargetFilePath = Path.Combine(_dir, "1001_10_00.mtf");
			transfer.Export("1001", null, false);
			using (ZipArchive zip = ZipFile.OpenRead(transfer.TargetFilePath))
			using (Stream stream = zip.Entries.Single().Open())
				Assert.Equal(2, ((CYVEVIAListDS)new BinaryFormatter().Deserialize(stream)).ListArea.Count);
		}

		[Fact]
		public void MaterialDataSumsTheListAreasMaterialAndHangerParts()
		{
			BOMExport export = new BOMExport(_listing);
			export.TargetFilePath = Path.Combine(_dir, "bom.csv");
			export.Export("1001", 1, false);
			// Each row is reduced to code, size, quantity, part number and cost, joined by bars.
			string[] rows = export.MaterialData().Tables[0].Rows.Cast<DataRow>()
				.Select(r => r["CYVEVIAItemCode"] + "|" + r["CYVEVIAItemSize"] + "|" + r["Quantity"] + "|" + r["PartNumber"] + "|" + r["Cost"]).ToArray();
			Assert.Contains("101|6|52.5|PI4024|4.4", rows);
			// The hanger assemblies' parts follow, one row for each pre-cut rod length.
			Assert.Equal(new[] { "512|7|4|AR0038|0.95", "512|7|2|AR0038|0.95" }, rows.Where(r => r.StartsWith("512|")));
			// Hanger assemblies (category 120) and the item missing from the parts book are not listed.
			Assert.DoesNotContain(rows, r => r.StartsWith("501|") || r.StartsWith("9001|"));
			// Thirteen rows in all, counting the two hanger-part rows.
			Assert.Equal(13, rows.Length);
		}
	}
}
