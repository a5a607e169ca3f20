/*
 * Holds a FireList job as four in-memory tables and writes them into an OLE DB job file. The
 * constructor builds each typed table with its columns and adds them to the set in a fixed order.
 * Callers fill rows through the New…Row/Add…Row pairs and the typed row properties, then call
 * Save. Save turns each table's columns into one parameterised INSERT and runs it once per row
 * over a single open connection. The table and column names here are also the job file's table and
 * column names, so they must match exactly.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace LinkCommon.Datasets
{
	/// <summary>
	/// A FireList job: the header, the pipe groups, their lines and the lines' outlets. Save writes
	/// the rows into the job file, a fresh copy of FireList's blank job, under the IDs given here:
	/// Line.PipeID is a PipeGroup ID and Outlets.LineID a Line ID.
	/// </summary>
	public class FireListDS : DataSet
	{
		/// <summary>
		/// Passed unchanged to OleDbConnection in Save; no connection is opened before then.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// The four tables are created with the set and never replaced, so the properties below
		/// always return the same instances that Save reaches through Tables.
		/// </summary>
		private JobHeaderDataTable _jobHeader = new JobHeaderDataTable();
		private PipeGroupDataTable _pipeGroup = new PipeGroupDataTable();
		private LineDataTable _line = new LineDataTable();
		private OutletsDataTable _outlets = new OutletsDataTable();

		public FireListDS(string connectionString)
		{
			_connectionString = connectionString;
			DataSetName = "FireListDS";
			// Save inserts tables in the order they are added here, so the header and pipe groups
			// go in before the lines and outlets that carry their IDs.
			Tables.Add(_jobHeader);
			Tables.Add(_pipeGroup);
			Tables.Add(_line);
			Tables.Add(_outlets);
		}

		public JobHeaderDataTable JobHeader
		{
			get { return _jobHeader; }
		}

		public PipeGroupDataTable PipeGroup
		{
			get { return _pipeGroup; }
		}

		public LineDataTable Line
		{
			get { return _line; }
		}

		public OutletsDataTable Outlets
		{
			get { return _outlets; }
		}

		/// <summary>
		/// Inserts every row of the four tables into the job file's tables of the same names.
		/// </summary>
		public void Save()
		{
			// One connection serves every insert and is closed when the using block ends, also
			// when an insert throws. The inserts share no transaction, so rows written before a
			// failure stay in the file and AcceptChanges below is not reached.
			using (OleDbConnection conn = new OleDbConnection(_connectionString))
			{
				conn.Open();
				foreach (DataTable table in Tables)
				{
					StringBuilder names = new StringBuilder();
					StringBuilder marks = new StringBuilder();
					// Names and marks are built in the same column order, so the nth ? matches the
					// nth bracketed name. Example for JobHeader: INSERT INTO [JobHeader]
					// ([JobNumber], [Project_Name], [ShipTo1], [ShipTo2], [ShipToCity],
					// [PONumber], [NonStock], [DateReqd]) VALUES (?, ?, ?, ?, ?, ?, ?, ?).
					foreach (DataColumn column in table.Columns)
					{
						names.Append(names.Length == 0 ? "[" : ", [").Append(column.ColumnName).Append("]");
						marks.Append(marks.Length == 0 ? "?" : ", ?");
					}
					// Table and column names go into the SQL text itself, so renaming a column in
					// a table constructor changes the INSERT. Values reach the file only through
					// parameters.
					string sql = "INSERT INTO [" + table.TableName + "] (" + names + ") VALUES (" + marks + ")";
					foreach (DataRow row in table.Rows)
					{
						// A new command is made per row, all using the SQL built once per table
						// above; a table with no rows runs no command.
						OleDbCommand cmd = new OleDbCommand(sql, conn);
						foreach (DataColumn column in table.Columns)
							cmd.Parameters.AddWithValue("@" + column.ColumnName, row[column]);
						cmd.ExecuteNonQuery();
					}
				}
			}
			// Marks every row unchanged, but only once all inserts have run.
			AcceptChanges();
		}

		public class JobHeaderDataTable : TypedTable<JobHeaderRow>
		{
			public JobHeaderDataTable() : base("JobHeader", b => new JobHeaderRow(b))
			{
				// DateReqd is added after the string columns, so it is the last column in the
				// INSERT even though the row class lists it in the middle; property order has no
				// effect on Save.
				foreach (string name in new string[] { "JobNumber", "Project_Name", "ShipTo1", "ShipTo2", "ShipToCity", "PONumber", "NonStock" })
					Columns.Add(name, typeof(string));
				Columns.Add("DateReqd", typeof(DateTime));
			}

			/// <summary>
			/// The cast holds only if NewRow yields a JobHeaderRow, which is what the lambda handed
			/// to the base constructor builds. A new row stays detached until AddJobHeaderRow adds
			/// it, and Save writes only rows in Rows.
			/// </summary>
			public JobHeaderRow NewJobHeaderRow() { return (JobHeaderRow)NewRow(); }
			public void AddJobHeaderRow(JobHeaderRow row) { Rows.Add(row); }
		}

		public class JobHeaderRow : TypedRow
		{
			internal JobHeaderRow(DataRowBuilder builder) : base(builder) { }

			/// <summary>
			/// Each property reads and writes its column by string name, so a column renamed in the
			/// table constructor must be renamed here too, or the accessor fails at run time.
			/// </summary>
			public string JobNumber { get { return Get<string>("JobNumber"); } set { this["JobNumber"] = value; } }
			public string Project_Name { get { return Get<string>("Project_Name"); } set { this["Project_Name"] = value; } }
			public string ShipTo1 { get { return Get<string>("ShipTo1"); } set { this["ShipTo1"] = value; } }
			public string ShipTo2 { get { return Get<string>("ShipTo2"); } set { this["ShipTo2"] = value; } }
			public string ShipToCity { get { return Get<string>("ShipToCity"); } set { this["ShipToCity"] = value; } }
			public DateTime DateReqd { get { return Get<DateTime>("DateReqd"); } set { this["DateReqd"] = value; } }
			public string PONumber { get { return Get<string>("PONumber"); } set { this["PONumber"] = value; } }
			public string NonStock { get { return Get<string>("NonStock"); } set { this["NonStock"] = value; } }
		}

		public class PipeGroupDataTable : TypedTable<PipeGroupRow>
		{
			public PipeGroupDataTable() : base("PipeGroup", b => new PipeGroupRow(b))
			{
				// AddID runs before the named columns are added, so whatever it adds comes first
				// in the column order that Save uses.
				AddID();
				foreach (string name in new string[] { "PipeCode", "PipeDesc", "Color", "Finish", "EndOp" })
					Columns.Add(name, typeof(string));
				Columns.Add("SortOrder", typeof(int));
			}

			public PipeGroupRow NewPipeGroupRow() { return (PipeGroupRow)NewRow(); }
			public void AddPipeGroupRow(PipeGroupRow row) { Rows.Add(row); }
		}

		public class PipeGroupRow : TypedRow
		{
			internal PipeGroupRow(DataRowBuilder builder) : base(builder) { }

			/// <summary>
			/// ID has no setter, unlike the other properties; whatever value the table puts in it
			/// is the value Save writes.
			/// </summary>
			public int ID { get { return Get<int>("ID"); } }
			public string PipeCode { get { return Get<string>("PipeCode"); } set { this["PipeCode"] = value; } }
			public string PipeDesc { get { return Get<string>("PipeDesc"); } set { this["PipeDesc"] = value; } }
			public string Color { get { return Get<string>("Color"); } set { this["Color"] = value; } }
			public string Finish { get { return Get<string>("Finish"); } set { this["Finish"] = value; } }
			public string EndOp { get { return Get<string>("EndOp"); } set { this["EndOp"] = value; } }
			public int SortOrder { get { return Get<int>("SortOrder"); } set { this["SortOrder"] = value; } }
		}

		public class LineDataTable : TypedTable<LineRow>
		{
			public LineDataTable() : base("Line", b => new LineRow(b))
			{
				AddID();
				Columns.Add("PipeID", typeof(int));
				Columns.Add("SortOrder", typeof(int));
				Columns.Add("Qty", typeof(int));
				Columns.Add("Feet", typeof(int));
				// EndOp, Finish and PipeCode repeat column names used in PipeGroup. Each table
				// keeps its own copy, and Save writes each copy as it is set.
				foreach (string name in new string[] { "Label", "SizeP", "sInch", "EndOp", "EndOp1", "EndOp2", "Abbr", "Size1", "Size2", "Size3", "Size4", "Finish", "Desc", "PipeCode" })
					Columns.Add(name, typeof(string));
			}

			public LineRow NewLineRow() { return (LineRow)NewRow(); }
			public void AddLineRow(LineRow row) { Rows.Add(row); }
		}

		public class LineRow : TypedRow
		{
			internal LineRow(DataRowBuilder builder) : base(builder) { }

			public int ID { get { return Get<int>("ID"); } }
			public int PipeID { get { return Get<int>("PipeID"); } set { this["PipeID"] = value; } }
			public int SortOrder { get { return Get<int>("SortOrder"); } set { this["SortOrder"] = value; } }
			public int Qty { get { return Get<int>("Qty"); } set { this["Qty"] = value; } }
			public int Feet { get { return Get<int>("Feet"); } set { this["Feet"] = value; } }
			public string Label { get { return Get<string>("Label"); } set { this["Label"] = value; } }
			public string SizeP { get { return Get<string>("SizeP"); } set { this["SizeP"] = value; } }
			public string sInch { get { return Get<string>("sInch"); } set { this["sInch"] = value; } }
			public string EndOp { get { return Get<string>("EndOp"); } set { this["EndOp"] = value; } }
			public string EndOp1 { get { return Get<string>("EndOp1"); } set { this["EndOp1"] = value; } }
			public string EndOp2 { get { return Get<string>("EndOp2"); } set { this["EndOp2"] = value; } }
			public string Abbr { get { return Get<string>("Abbr"); } set { this["Abbr"] = value; } }
			public string Size1 { get { return Get<string>("Size1"); } set { this["Size1"] = value; } }
			public string Size2 { get { return Get<string>("Size2"); } set { this["Size2"] = value; } }
			public string Size3 { get { return Get<string>("Size3"); } set { this["Size3"] = value; } }
			public string Size4 { get { return Get<string>("Size4"); } set { this["Size4"] = value; } }
			public string Finish { get { return Get<string>("Finish"); } set { this["Finish"] = value; } }
			public string Desc { get { return Get<string>("Desc"); } set { this["Desc"] = value; } }
			public string PipeCode { get { return Get<string>("PipeCode"); } set { this["PipeCode"] = value; } }
		}

		public class OutletsDataTable : TypedTable<OutletsRow>
		{
			public OutletsDataTable() : base("Outlets", b => new OutletsRow(b))
			{
				AddID();
				Columns.Add("LineID", typeof(int));
				Columns.Add("SortOrder", typeof(int));
				Columns.Add("Feet", typeof(int));
				foreach (string name in new string[] { "sInch", "Outlet", "Orien", "Size" })
					Columns.Add(name, typeof(string));
			}

			public OutletsRow NewOutletsRow() { return (OutletsRow)NewRow(); }
			public void AddOutletsRow(OutletsRow row) { Rows.Add(row); }
		}

		public class OutletsRow : TypedRow
		{
			internal OutletsRow(DataRowBuilder builder) : base(builder) { }

			public int ID { get { return Get<int>("ID"); } }
			public int LineID { get { return Get<int>("LineID"); } set { this["LineID"] = value; } }
			public int SortOrder { get { return Get<int>("SortOrder"); } set { this["SortOrder"] = value; } }
			public int Feet { get { return Get<int>("Feet"); } set { this["Feet"] = value; } }
			public string sInch { get { return Get<string>("sInch"); } set { this["sInch"] = value; } }
			public string Outlet { get { return Get<string>("Outlet"); } set { this["Outlet"] = value; } }
			public string Orien { get { return Get<string>("Orien"); } set { this["Orien"] = value; } }
			public string Size { get { return Get<string>("Size"); } set { this["Size"] = value; } }
		}
	}
}
