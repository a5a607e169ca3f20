using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using Teldazo.Access;
using Teldazo.General;
using Teldazo.Windows;

namespace LinkCommon.Datasets
{
	/// <summary>
	/// The listing dataset's own members: loading a listing file of the CAD host with the part
	/// numbers of the parts book, the material list, the binding sources of the export and
	/// material screens, and writing edited part numbers back to the parts book.
	/// </summary>
	public partial class CYVEVIAListDS
	{
		public enum HangerUnit
		{
			Feet,
			Inches
		}

		private const string CYVEVIA_PW = "DB_PASSWORD_PLACEHOLDER";
		// Material categories of the listing's material list (tbltempMaterial) that stand for a
		// hanger assembly and a kit; exploding replaces them by their components.
		private const int HANGER_CATEGORY = 120;
		private const int KIT_CATEGORY = 130;

		// Every table that names a part of the parts book: code, size and part-number columns.
		private static readonly string[][] PART_COLUMNS = new string[][] {
			new string[] { "Piece", "PipeCode", "PipeSize", "PipePartNumber" },
			new string[] { "MakeOn", "FittingCode", "FittingSize", "PartNumber" },
			new string[] { "Outlet", "FittingCode", "FittingSize", "PartNumber" },
			new string[] { "BOM", "ItemCode", "ItemSize", "PartNumber" },
			new string[] { "Loose", "ItemCode", "ItemSize", "PartNumber" },
			new string[] { "Hanger", "HangerCode", "HangerSize", "PartNumber" },
			new string[] { "Assembly", "ItemCode", "ItemSize", "PartNumber" },
			new string[] { "AssemblyDetail", "ItemCode", "ItemSize", "PartNumber" },
			new string[] { "HangerDetail", "ItemCode", "ItemSize", "PartNumber" },
			new string[] { "PlasticPipe", "PipeCode", "PipeSize", "PipePartNumber" },
			new string[] { "PlasticFitting", "FittingCode", "FittingSize", "PartNumber" },
			new string[] { "PlasticStick", "PipeCode", "PipeSize", "PipePartNumber" }
		};

		public event EventHandler<ProgressEventArgs> ProgressUpdate;

		private LogFile _log;
		private string _dbPath = "";
		private LinkTarget _linkTarget;
		private bool _explodeHangers;
		private bool _updatePartsDB;
		private HangerUnit _hangerUnits = HangerUnit.Feet;
		private DateTime _lastRefreshTime;
		// The listing's material list and the parts book, kept from the last Fill so the material
		// list can be rebuilt when ExplodeHangers changes.
		private DataTable _material;
		private Dictionary<string, DataRow> _details;
		private Dictionary<string, string> _sizes;

		public CYVEVIAListDS(LogFile log) : this()
		{
			_log = log;
		}

		/// <summary>
		/// Reads back a serialized dataset. In the XML remoting format (the message queue's body)
		/// the schema is this class's own and the rows come from the diffgram; in the binary format
		/// (the transfer file) the tables come whole, and their rows are merged in.
		/// </summary>
		protected CYVEVIAListDS(SerializationInfo info, StreamingContext context) : this()
		{
			if (this.IsBinarySerialized(info, context))
				this.Merge(new Received(info, context), false, MissingSchemaAction.Ignore);
			else
				this.ReadXml(new XmlTextReader(new StringReader((string)info.GetValue("XmlDiffGram", typeof(string)))), XmlReadMode.DiffGram);
		}

		private class Received : DataSet
		{
			public Received(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}

		public string DBPath
		{
			get { return _dbPath; }
			set { _dbPath = value; }
		}

		public LinkTarget LinkTarget
		{
			get { return _linkTarget; }
			set { _linkTarget = value; }
		}

		/// <summary>
		/// When set, the material list shows the components of hanger assemblies and kits rather
		/// than the assemblies and kits.
		/// </summary>
		public bool ExplodeHangers
		{
			get { return _explodeHangers; }
			set
			{
				if (_explodeHangers == value) return;
				_explodeHangers = value;
				if (_material != null) BuildMaterial();
			}
		}

		/// <summary>
		/// The unit of hanger rod lengths, from the listing's control table.
		/// </summary>
		public HangerUnit HangerUnits
		{
			get { return _hangerUnits; }
			set { _hangerUnits = value; }
		}

		/// <summary>
		/// When set, UpdatePartNumbers also writes the edited part numbers into the parts book.
		/// </summary>
		public bool UpdatePartsDB
		{
			get { return _updatePartsDB; }
			set { _updatePartsDB = value; }
		}

		public DateTime LastRefreshTime
		{
			get { return _lastRefreshTime; }
		}

		/// <summary>
		/// Loads every table from the listing file at DBPath: the listing's tables (tbl plus the
		/// table name), the part numbers from the parts book, and the material list and missing
		/// parts built from the listing's material list.
		/// </summary>
		public void Fill()
		{
			OnProgressUpdate(10, "Reading the parts book...");
			_details = new Dictionary<string, DataRow>();
			_sizes = new Dictionary<string, string>();
			using (OleDbConnection conn = new OleDbConnection(Options.Instance.PartsConnectionString))
			{
				conn.Open();
				foreach (DataRow row in Select(conn, "select ItemCode, ItemSize, PartNumber, BaseCost from tblItemDetail").Rows)
					_details[Key(row["ItemCode"], row["ItemSize"])] = row;
				foreach (DataRow row in Select(conn, "select SizeID, ImperialSize from tblSizeTable").Rows)
					_sizes[row["SizeID"].ToString()] = row["ImperialSize"].ToString();
			}
			OnProgressUpdate(30, "Reading the listing...");
			this.EnforceConstraints = false;
			this.Clear();
			using (OleDbConnection conn = new OleDbConnection(DBGeneral.ConnectionStringAccess(_dbPath, CYVEVIA_PW)))
			{
				conn.Open();
				foreach (DataTable table in this.Tables)
				{
					if (table == tableBOM || table == tableBadItems) continue;
					CopyRows(Select(conn, "select * from tbl" + table.TableName), table);
				}
				_material = Select(conn, "select * from tbltempMaterial");
			}
			OnProgressUpdate(60, "Setting part numbers...");
			SetPartNumbers();
			ControlRow units = tableControl.FindByName("HangerUnits");
			_hangerUnits = units != null && units.Value == "Inches" ? HangerUnit.Inches : HangerUnit.Feet;
			OnProgressUpdate(80, "Building the material list...");
			BuildMaterial();
			this.EnforceConstraints = true;
			this.AcceptChanges();
			_lastRefreshTime = DateTime.Now;
			OnProgressUpdate(100, "Listing loaded.");
		}

		private static DataTable Select(OleDbConnection conn, string sql)
		{
			return AccessHelper.ExecuteDataset(conn, CommandType.Text, sql).Tables[0];
		}

		/// <summary>
		/// Copies the columns that both tables have; the row setter converts the values.
		/// </summary>
		private static void CopyRows(DataTable source, DataTable target)
		{
			foreach (DataRow src in source.Rows)
			{
				DataRow row = target.NewRow();
				foreach (DataColumn col in target.Columns)
				{
					if (source.Columns.Contains(col.ColumnName))
						row[col] = src[col.ColumnName];
				}
				target.Rows.Add(row);
			}
		}

		private static string Key(object itemCode, object itemSize)
		{
			return Convert.ToString(itemCode, CultureInfo.InvariantCulture) + "|" + Convert.ToString(itemSize, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Every listed part takes its part number from the parts book. A pipe piece without one
		/// takes the default FireList pipe when exporting to FireList, and is marked as an
		/// override.
		/// </summary>
		private void SetPartNumbers()
		{
			bool fireList = (_linkTarget & LinkTarget.Jalnenia) != 0;
			foreach (string[] cols in PART_COLUMNS)
			{
				foreach (DataRow row in this.Tables[cols[0]].Rows)
				{
					DataRow detail;
					if (_details.TryGetValue(Key(row[cols[1]], row[cols[2]]), out detail))
						row[cols[3]] = detail["PartNumber"];
					if (row.Table == tablePiece)
					{
						bool noPartNumber = row.IsNull(cols[3]) || row[cols[3]].ToString() == "";
						if (noPartNumber && fireList)
							row[cols[3]] = Options.Instance.FireListDefaultPipe;
						row["PNOverride"] = noPartNumber && fireList;
					}
				}
			}
		}

		/// <summary>
		/// Builds the material list (BOM) of each list area from the listing's material list, with
		/// hanger assemblies and kits replaced by their components when ExplodeHangers is set, and
		/// BadItems: every listed item, assembly or component, that the parts book does not hold.
		/// </summary>
		private void BuildMaterial()
		{
			bool enforce = this.EnforceConstraints;
			this.EnforceConstraints = false;
			tableBOM.Clear();
			tableBadItems.Clear();
			Dictionary<string, DataRow> bom = new Dictionary<string, DataRow>();
			Dictionary<string, DataRow> bad = new Dictionary<string, DataRow>();
			foreach (DataRow m in _material.Rows)
			{
				int category = m.IsNull("MaterialCategory") ? 0 : Convert.ToInt32(m["MaterialCategory"]);
				bool galvanized = !m.IsNull("IsGalvanized") && Convert.ToBoolean(m["IsGalvanized"]);
				double quantity = Convert.ToDouble(m["Quantity"]);
				string jobNumber = m["JobNumber"].ToString();
				int listAreaID = Convert.ToInt32(m["ListAreaID"]);
				if (!_explodeHangers || (category != HANGER_CATEGORY && category != KIT_CATEGORY))
					AddItem(tableBOM, bom, jobNumber, listAreaID, m["ItemCode"], m["ItemSize"], quantity, m["Description"], galvanized);
				AddItem(tableBadItems, bad, jobNumber, listAreaID, m["ItemCode"], m["ItemSize"], quantity, m["Description"], false);
			}
			foreach (HangerRow hanger in tableHanger)
			{
				foreach (HangerDetailRow detail in hanger.GetHangerDetailRows())
				{
					if (_explodeHangers)
						AddItem(tableBOM, bom, hanger.JobNumber, hanger.ListAreaID, detail.ItemCode, detail.ItemSize, detail.Qty * hanger.HQuantity, detail["Description"], false);
					AddItem(tableBadItems, bad, hanger.JobNumber, hanger.ListAreaID, detail.ItemCode, detail.ItemSize, detail.Qty * hanger.HQuantity, detail["Description"], false);
				}
			}
			foreach (AssemblyRow kit in tableAssembly)
			{
				foreach (AssemblyDetailRow detail in kit.GetAssemblyDetailRows())
				{
					if (_explodeHangers)
						AddItem(tableBOM, bom, kit.JobNumber, kit.ListAreaID, detail.ItemCode, detail.ItemSize, detail.Qty * kit.Quantity, detail["Description"], false);
					AddItem(tableBadItems, bad, kit.JobNumber, kit.ListAreaID, detail.ItemCode, detail.ItemSize, detail.Qty * kit.Quantity, detail["Description"], false);
				}
			}
			tableBOM.AcceptChanges();
			tableBadItems.AcceptChanges();
			this.EnforceConstraints = enforce;
		}

		/// <summary>
		/// Adds the quantity to the row of that list area, item, size and finish, or adds the row.
		/// BadItems takes only the items that the parts book does not hold.
		/// </summary>
		private void AddItem(DataTable table, Dictionary<string, DataRow> rows, string jobNumber, int listAreaID, object itemCode, object itemSize, double quantity, object description, bool galvanized)
		{
			string item = Key(itemCode, itemSize);
			DataRow detail;
			bool held = _details.TryGetValue(item, out detail);
			if (table == tableBadItems && held) return;
			string key = jobNumber + "|" + listAreaID + "|" + item + "|" + galvanized;
			DataRow row;
			if (rows.TryGetValue(key, out row))
			{
				row["Quantity"] = (double)row["Quantity"] + quantity;
				return;
			}
			row = table.NewRow();
			row["JobNumber"] = jobNumber;
			row["ListAreaID"] = listAreaID;
			row["ItemCode"] = itemCode;
			row["ItemSize"] = itemSize;
			row["Description"] = description;
			row["Quantity"] = quantity;
			string size;
			row["ImperialSize"] = _sizes.TryGetValue(Convert.ToString(itemSize, CultureInfo.InvariantCulture), out size) ? size : "";
			if (table == tableBOM)
			{
				row["IsGalvanized"] = galvanized;
				if (held)
				{
					row["PartNumber"] = detail["PartNumber"];
					row["Cost"] = detail["BaseCost"];
				}
			}
			table.Rows.Add(row);
			rows.Add(key, row);
		}

		/// <summary>
		/// True when a pipe of the list area took the default part number.
		/// </summary>
		public bool HasPNOverride(string jobNumber, int listAreaID)
		{
			foreach (PieceRow row in tablePiece)
			{
				if (row.JobNumber == jobNumber && row.ListAreaID == listAreaID && row.PNOverride)
					return true;
			}
			return false;
		}

		/// <summary>
		/// True when the list area holds parts that the parts book does not hold.
		/// </summary>
		public bool HasBadParts(string jobNumber, int listAreaID)
		{
			foreach (BadItemsRow row in tableBadItems)
			{
				if (row.JobNumber == jobNumber && row.ListAreaID == listAreaID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// One binding source per table, in the order of Tables. A table with a parent follows the
		/// current row of its parent's source: list areas the current job, the material, hanger and
		/// kit tables the current list area, details their hanger or kit.
		/// </summary>
		public BindingSource[] GetBindingSourceArray()
		{
			BindingSource[] sources = new BindingSource[this.Tables.Count];
			for (int i = 0; i < this.Tables.Count; i++)
			{
				DataTable table = this.Tables[i];
				sources[i] = new BindingSource(this, table.TableName);
				if (table.ParentRelations.Count > 0)
				{
					DataRelation relation = table.ParentRelations[0];
					Follow(sources[this.Tables.IndexOf(relation.ParentTable)], sources[i], relation);
				}
			}
			return sources;
		}

		/// <summary>
		/// Filters the child source to the children of the parent source's current row, whenever
		/// that row or the parent's list changes.
		/// </summary>
		private static void Follow(BindingSource parent, BindingSource child, DataRelation relation)
		{
			EventHandler follow = delegate
			{
				DataRowView current = parent.Current as DataRowView;
				string filter = current == null ? "1 = 0" : "";
				for (int i = 0; current != null && i < relation.ChildColumns.Length; i++)
				{
					object value = current.Row[relation.ParentColumns[i]];
					filter += (i > 0 ? " AND " : "") + "[" + relation.ChildColumns[i].ColumnName + "]";
					if (value == DBNull.Value)
						filter += " IS NULL";
					else if (value is string)
						filter += " = '" + ((string)value).Replace("'", "''") + "'";
					else
						filter += " = " + Convert.ToString(value, CultureInfo.InvariantCulture);
				}
				if (child.Filter != filter)
					child.Filter = filter;
			};
			parent.CurrentChanged += follow;
			parent.ListChanged += delegate { follow(parent, EventArgs.Empty); };
			follow(parent, EventArgs.Empty);
		}

		/// <summary>
		/// Records in the control table the job and list area that a prepared copy holds; rows it
		/// deleted and has not accepted yet are passed over.
		/// </summary>
		public void SetDesignerControlValues()
		{
			DataRow[] jobs = tableJob.Select();
			DataRow[] listAreas = tableListArea.Select();
			if (jobs.Length > 0)
				SetControlValue("JobNumber", ((JobRow)jobs[0]).JobNumber);
			if (listAreas.Length > 0)
				SetControlValue("ListAreaID", ((ListAreaRow)listAreas[0]).ListAreaID.ToString());
		}

		private void SetControlValue(string name, string value)
		{
			ControlRow row = tableControl.FindByName(name);
			if (row == null)
			{
				row = tableControl.NewControlRow();
				row.Name = name;
				tableControl.AddControlRow(row);
			}
			row.Value = value;
		}

		/// <summary>
		/// Applies the part numbers edited on the material screen (material list, hangers, kits
		/// and their parts) to every row of that item and size, and writes them into the parts
		/// book when UpdatePartsDB is set.
		/// </summary>
		public void UpdatePartNumbers()
		{
			Dictionary<string, object> changed = new Dictionary<string, object>();
			Dictionary<string, object[]> items = new Dictionary<string, object[]>();
			foreach (string[] cols in PART_COLUMNS)
			{
				foreach (DataRow row in this.Tables[cols[0]].Rows)
				{
					if (row.RowState != DataRowState.Modified || Equals(row[cols[3], DataRowVersion.Original], row[cols[3]]))
						continue;
					string key = Key(row[cols[1]], row[cols[2]]);
					changed[key] = row[cols[3]];
					items[key] = new object[] { row[cols[1]], row[cols[2]] };
				}
			}
			if (changed.Count == 0) return;
			foreach (string[] cols in PART_COLUMNS)
			{
				foreach (DataRow row in this.Tables[cols[0]].Rows)
				{
					object partNumber;
					if (!changed.TryGetValue(Key(row[cols[1]], row[cols[2]]), out partNumber)) continue;
					row[cols[3]] = partNumber;
					if (row.Table == tablePiece) row["PNOverride"] = false;
				}
			}
			foreach (KeyValuePair<string, object> item in changed)
			{
				DataRow detail;
				if (_details != null && _details.TryGetValue(item.Key, out detail))
					detail["PartNumber"] = item.Value;
			}
			this.AcceptChanges();
			if (!_updatePartsDB) return;
			using (OleDbConnection conn = new OleDbConnection(Options.Instance.PartsConnectionString))
			{
				conn.Open();
				foreach (KeyValuePair<string, object> item in changed)
					CacheDS.SetPartNumber(conn, items[item.Key][0], items[item.Key][1], item.Value);
			}
		}

		private void OnProgressUpdate(int value, string caption)
		{
			if (ProgressUpdate != null)
				ProgressUpdate(this, new ProgressEventArgs(value, caption));
		}
	}
}
