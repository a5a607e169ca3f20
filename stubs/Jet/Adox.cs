// Stand-in for ADODB (Connection), ADOX (Catalog, Tables, Table, Properties) and JRO (JetEngine) over
// the Jet stand-in under Mono. A linked table is a row of the file's table
// __JetLinks(Name, Database, RemoteTable), which every OleDbConnection shows as a temp view.
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;

namespace ADODB
{
	public class Connection
	{
		internal OleDbConnection OleDb;

		/// <summary>
		/// UserID, Password and Options are ignored in this stub, unlike ADODB, which hands them to
		/// the provider; only the connection string counts.
		/// </summary>
		public void Open(string ConnectionString, string UserID, string Password, int Options)
		{
			OleDb = new OleDbConnection(ConnectionString);
			OleDb.Open();
		}

		public void Close()
		{
			OleDb.Close();
		}
	}
}

namespace ADOX
{
	public class Catalog
	{
		object _activeConnection;

		/// <summary>An open ADODB.Connection.</summary>
		public object ActiveConnection
		{
			set { _activeConnection = value; }
		}

		internal OleDbConnection Connection
		{
			// Only an ADODB.Connection works here: a connection string set as ActiveConnection
			// throws InvalidCastException in this stub, unlike ADOX, which also accepts a
			// connection string.
			get { return ((ADODB.Connection)_activeConnection).OleDb; }
		}

		public Tables Tables
		{
			get { return new Tables(this); }
		}
	}

	/// <summary>The file's tables and its links.</summary>
	public class Tables : IEnumerable
	{
		readonly Catalog _catalog;
		readonly List<Table> _list = new List<Table>();

		internal Tables(Catalog catalog)
		{
			_catalog = catalog;
			Refresh();
		}

		public Table this[object Item]
		{
			get
			{
				// Lookup is by name only, so a number is matched as its text, unlike ADOX, which
				// also accepts an ordinal position.
				Table t = _list.Find(x => x.Name.Equals(Item.ToString(), System.StringComparison.OrdinalIgnoreCase));
				if (t == null)
					throw new System.ArgumentException("Item cannot be found in the collection corresponding to the requested name or ordinal.");
				return t;
			}
		}

		public void Refresh()
		{
			_list.Clear();
			OleDbConnection conn = _catalog.Connection;
			foreach (string[] row in conn.Rows("select name from sqlite_master where type = 'table' and name not like 'sqlite%' and name <> '__JetLinks'"))
				_list.Add(new Table(row[0], _catalog, false, "", ""));
			if (conn.Rows("select count(*) from sqlite_master where name = '__JetLinks'")[0][0] != "0")
				foreach (string[] row in conn.Rows("select Name, Database, RemoteTable from __JetLinks"))
					_list.Add(new Table(row[0], _catalog, true, row[1], row[2]));
		}

		/// <summary>Appends a link (the project appends only links).</summary>
		public void Append(object Item)
		{
			Table t = (Table)Item;
			OleDbConnection conn = _catalog.Connection;
			conn.Execute("create table if not exists __JetLinks (Name text primary key collate nocase, Database text, RemoteTable text)");
			conn.Execute("insert into __JetLinks (Name, Database, RemoteTable) values (?, ?, ?)", t.Name,
				t.Properties["Jet OLEDB:Link Datasource"].Value, t.Properties["Jet OLEDB:Remote Table Name"].Value);
			t.Stored = true;
			_list.Add(t);
		}

		/// <summary>Deletes a link; a name that isn't one throws, as Jet does for a missing table.</summary>
		public void Delete(object Item)
		{
			Table t = this[Item];
			if (!t.Stored)
				throw new System.NotSupportedException("Only links can be deleted.");
			_catalog.Connection.Execute("delete from __JetLinks where Name = ?", t.Name);
			_list.Remove(t);
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	public class Table
	{
		public Table()
		{
			Properties = new Properties(this);
		}

		internal Table(string name, Catalog catalog, bool link, string dataSource, string remoteTable) : this()
		{
			Name = name;
			ParentCatalog = catalog;
			Properties["Jet OLEDB:Create Link"].Value = link;
			Properties["Jet OLEDB:Link Provider String"].Value = link ? "MS Access" : "";
			Properties["Jet OLEDB:Link Datasource"].Value = dataSource;
			Properties["Jet OLEDB:Remote Table Name"].Value = remoteTable;
			Stored = link;
		}

		public string Name { get; set; }
		public Catalog ParentCatalog { get; set; }
		public Properties Properties { get; private set; }

		/// <summary>A link kept in __JetLinks: setting its properties repoints it.</summary>
		internal bool Stored;
	}

	public class Properties
	{
		readonly Table _table;
		readonly Dictionary<string, Property> _items = new Dictionary<string, Property>();

		internal Properties(Table table)
		{
			_table = table;
		}

		public Property this[object Item]
		{
			get
			{
				Property p;
				if (!_items.TryGetValue(Item.ToString(), out p))
					_items[Item.ToString()] = p = new Property(_table, Item.ToString());
				return p;
			}
		}
	}

	public class Property
	{
		readonly Table _table;
		readonly string _name;
		object _value;

		internal Property(Table table, string name)
		{
			_table = table;
			_name = name;
		}

		public object Value
		{
			get { return _value; }
			set
			{
				_value = value;
				string column = _name == "Jet OLEDB:Link Datasource" ? "Database" : _name == "Jet OLEDB:Remote Table Name" ? "RemoteTable" : null;
				if (_table.Stored && column != null)
					_table.ParentCatalog.Connection.Execute("update __JetLinks set " + column + " = ? where Name = ?", value, _table.Name);
			}
		}
	}
}

namespace JRO
{
	public class JetEngine
	{
		/// <summary>Writes a compacted copy of the source file to the destination, which must not exist.</summary>
		public void CompactDatabase(string SourceConnection, string Destconnection)
		{
			using (OleDbConnection source = new OleDbConnection(SourceConnection))
			{
				source.Open();
				source.Execute("vacuum into ?", OleDbConnection.DataSource(Destconnection));
			}
		}
	}
}
