using System;
using System.Data;
using System.Data.OleDb;

namespace LinkCommon.Datasets
{
	/// <summary>
	/// The lookups the exports and screens share, loaded once from the program's databases
	/// (LCMain.CacheDS): the FireList inventory, the parts book's items, the columns a BOM file can
	/// carry and the fabricator's default FireList part numbers.
	/// </summary>
	public class CacheDS : DataSet
	{
		private FLInventoryDataTable _flInventory = new FLInventoryDataTable();
		private CYVEVIAInventoryDataTable _cyveviaInventory = new CYVEVIAInventoryDataTable();
		private DataTable _bomExport = new DataTable("BOMExport");
		private DataTable _flPartNumber = new DataTable("FLPartNumber");
		private string _partsConnection;

		public CacheDS()
		{
			DataSetName = "CacheDS";
			_bomExport.Columns.Add("ColumnName", typeof(string));
			_flPartNumber.Columns.Add("ItemCode", typeof(int));
			_flPartNumber.Columns.Add("ItemSize", typeof(int));
			_flPartNumber.Columns.Add("ListNo", typeof(string));
			_flPartNumber.PrimaryKey = new DataColumn[] { _flPartNumber.Columns[0], _flPartNumber.Columns[1] };
			Tables.Add(_flInventory);
			Tables.Add(_cyveviaInventory);
			Tables.Add(_bomExport);
			Tables.Add(_flPartNumber);
		}

		public FLInventoryDataTable FLInventory
		{
			get { return _flInventory; }
		}

		public CYVEVIAInventoryDataTable CYVEVIAInventory
		{
			get { return _cyveviaInventory; }
		}

		public DataTable BOMExport
		{
			get { return _bomExport; }
		}

		/// <summary>
		/// Loads the tables. A null parts or inventory connection (parts book or FireList not
		/// there) leaves that table empty.
		/// </summary>
		internal void Fill(string fabConnection, string partsConnection, string inventoryConnection, Fabricator fabricator)
		{
			_partsConnection = partsConnection;
			Read(fabConnection, "SELECT ColumnName FROM tblBOMExport ORDER BY SortOrder", _bomExport);
			Read(fabConnection, "SELECT ItemCode, ItemSize, ListNo FROM tblFLPartNumber WHERE FabricatorID = ?", _flPartNumber, (int)fabricator);
			if (partsConnection != null)
				Read(partsConnection, "SELECT d.ItemCode, d.ItemSize, i.Description, s.ImperialSize FROM (tblItemDetail AS d INNER JOIN tblItem AS i ON d.ItemCode = i.ItemCode) INNER JOIN tblSizeTable AS s ON d.ItemSize = s.SizeID", _cyveviaInventory);
			if (inventoryConnection != null)
				Read(inventoryConnection, "SELECT ListNo, Abbr, Size1, Size2, Size3, Size4, Finish, Description FROM Inventory", _flInventory);
		}

		private static void Read(string connection, string sql, DataTable table, params object[] values)
		{
			using (OleDbConnection conn = new OleDbConnection(connection))
			{
				conn.Open();
				OleDbCommand cmd = new OleDbCommand(sql, conn);
				foreach (object value in values)
					cmd.Parameters.AddWithValue("@Value", value);
				new OleDbDataAdapter(cmd).Fill(table);
			}
		}

		/// <summary>
		/// The FireList item of a listed part, or null. When the parts book holds the
		/// fabricator's part numbers (UseLocalPartNumbers), the part's own number is the FireList
		/// number; otherwise the fabricator's default number for the item code and size is.
		/// </summary>
		public FLInventoryRow FLInventoryByPartNumber(int itemCode, int itemSize, object partNumber)
		{
			string listNo = Convert.ToString(partNumber);
			if (!Options.Instance.UseLocalPartNumbers)
			{
				DataRow row = _flPartNumber.Rows.Find(new object[] { itemCode, itemSize });
				listNo = row == null ? "" : row["ListNo"].ToString();
			}
			return _flInventory.FindByListNo(listNo);
		}

		/// <summary>
		/// Sets the part number of each parts book item that the fabricator has a default
		/// FireList number for.
		/// </summary>
		public void InitializePartNumbers()
		{
			using (OleDbConnection conn = new OleDbConnection(_partsConnection))
			{
				conn.Open();
				foreach (DataRow row in _flPartNumber.Rows)
					SetPartNumber(conn, row["ItemCode"], row["ItemSize"], row["ListNo"]);
			}
		}

		/// <summary>
		/// Writes one item size's part number into the parts book on the open connection.
		/// </summary>
		public static void SetPartNumber(OleDbConnection partsConnection, object itemCode, object itemSize, object partNumber)
		{
			OleDbCommand cmd = new OleDbCommand("UPDATE tblItemDetail SET PartNumber = ? WHERE ItemCode = ? AND ItemSize = ?", partsConnection);
			cmd.Parameters.AddWithValue("@PartNumber", partNumber);
			cmd.Parameters.AddWithValue("@ItemCode", itemCode);
			cmd.Parameters.AddWithValue("@ItemSize", itemSize);
			cmd.ExecuteNonQuery();
		}

		public class FLInventoryDataTable : TypedTable<FLInventoryRow>
		{
			public FLInventoryDataTable() : base("FLInventory", b => new FLInventoryRow(b))
			{
				foreach (string name in new string[] { "ListNo", "Abbr", "Size1", "Size2", "Size3", "Size4", "Finish", "Description" })
					Columns.Add(name, typeof(string));
				PrimaryKey = new DataColumn[] { Columns["ListNo"] };
			}

			public FLInventoryRow FindByListNo(string listNo)
			{
				return (FLInventoryRow)Rows.Find(listNo);
			}
		}

		public class FLInventoryRow : TypedRow
		{
			internal FLInventoryRow(DataRowBuilder builder) : base(builder) { }

			public string ListNo { get { return Get<string>("ListNo"); } }
			public string Abbr { get { return Get<string>("Abbr"); } }
			public string Size1 { get { return Get<string>("Size1"); } }
			public string Size2 { get { return Get<string>("Size2"); } }
			public string Size3 { get { return Get<string>("Size3"); } }
			public string Size4 { get { return Get<string>("Size4"); } }
			public string Finish { get { return Get<string>("Finish"); } }
			public string Description { get { return Get<string>("Description"); } }
			public bool IsSize2Null() { return IsNull("Size2"); }
			public bool IsSize3Null() { return IsNull("Size3"); }
			public bool IsSize4Null() { return IsNull("Size4"); }
		}

		public class CYVEVIAInventoryDataTable : TypedTable<CYVEVIAInventoryRow>
		{
			public CYVEVIAInventoryDataTable() : base("CYVEVIAInventory", b => new CYVEVIAInventoryRow(b))
			{
				Columns.Add("ItemCode", typeof(int));
				Columns.Add("ItemSize", typeof(int));
				Columns.Add("Description", typeof(string));
				Columns.Add("ImperialSize", typeof(string));
				PrimaryKey = new DataColumn[] { Columns["ItemCode"], Columns["ItemSize"] };
			}

			public CYVEVIAInventoryRow FindByItemCodeItemSize(int itemCode, int itemSize)
			{
				return (CYVEVIAInventoryRow)Rows.Find(new object[] { itemCode, itemSize });
			}
		}

		public class CYVEVIAInventoryRow : TypedRow
		{
			internal CYVEVIAInventoryRow(DataRowBuilder builder) : base(builder) { }

			public string Description { get { return Get<string>("Description"); } }
			public string ImperialSize { get { return Get<string>("ImperialSize"); } }
		}
	}
}
