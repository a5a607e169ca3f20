// Stand-in for the Jet OLE DB provider (System.Data.OleDb) under Mono, where every OleDb member throws
// NotImplementedException. The .mdb files are SQLite 3 files opened with Mono.Data.Sqlite; Jet SQL is
// rewritten by JetSql; linked tables (kept in the file's __JetLinks table) are seen as temp views.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection : IDisposable
	{
		internal SqliteConnection Sqlite;
		string _links = "";
		readonly List<string> _linkNames = new List<string>();
		int _linkFiles;

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public string ConnectionString { get; set; }

		public ConnectionState State
		{
			get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
		}

		/// <summary>Data Source of a Jet connection string ("Provider=…;Data Source=path;Jet OLEDB:…").</summary>
		internal static string DataSource(string connectionString)
		{
			foreach (string part in connectionString.Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
					return part.Substring(eq + 1).Trim();
			}
			return "";
		}

		/// <summary>Like Jet, a missing file throws rather than being created.</summary>
		public void Open()
		{
			string path = DataSource(ConnectionString);
			if (!File.Exists(path))
				throw new FileNotFoundException("Could not find file '" + path + "'.", path);
			SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Pooling=False");
			conn.Open();
			Sqlite = conn;
			SyncLinks();
		}

		public void Close()
		{
			if (Sqlite == null)
				return;
			Sqlite.Dispose();
			Sqlite = null;
			_links = "";
			_linkNames.Clear();
			_linkFiles = 0;
		}

		public void Dispose()
		{
			Close();
		}

		internal int Execute(string sql, params object[] values)
		{
			using (SqliteCommand cmd = new SqliteCommand(sql, Sqlite))
			{
				foreach (object v in values)
					cmd.Parameters.Add(new SqliteParameter { Value = v });
				return cmd.ExecuteNonQuery();
			}
		}

		internal List<string[]> Rows(string sql)
		{
			List<string[]> rows = new List<string[]>();
			using (SqliteCommand cmd = new SqliteCommand(sql, Sqlite))
			using (SqliteDataReader rd = cmd.ExecuteReader())
				while (rd.Read())
				{
					string[] row = new string[rd.FieldCount];
					for (int i = 0; i < row.Length; i++)
						row[i] = Convert.ToString(rd.GetValue(i));
					rows.Add(row);
				}
			return rows;
		}

		/// <summary>
		/// Attaches each existing linked file and makes each link a temp view; redone when the
		/// file's link list has changed (another connection may have appended a link).
		/// </summary>
		internal void SyncLinks()
		{
			List<string[]> links = Rows("select count(*) from sqlite_master where name = '__JetLinks'")[0][0] == "0" ? new List<string[]>() : Rows("select Name, Database, RemoteTable from __JetLinks");
			string sig = string.Join("\n", links.ConvertAll(l => string.Join("|", l)));
			if (sig == _links)
				return;
			foreach (string name in _linkNames)
				Execute("drop view if exists temp.[" + name + "]");
			for (int i = 0; i < _linkFiles; i++)
				Execute("detach database jetlink" + i);
			_linkNames.Clear();
			_linkFiles = 0;
			Dictionary<string, string> aliases = new Dictionary<string, string>();
			foreach (string[] l in links)
			{
				if (!File.Exists(l[1]))
					continue;
				string alias;
				if (!aliases.TryGetValue(l[1], out alias))
				{
					alias = "jetlink" + _linkFiles++;
					Execute("attach database ? as " + alias, l[1]);
					aliases[l[1]] = alias;
				}
				Execute("create temp view [" + l[0] + "] as select * from " + alias + ".[" + l[2] + "]");
				_linkNames.Add(l[0]);
			}
			_links = sig;
		}
	}

	public class OleDbParameter
	{
		public object Value { get; set; }
	}

	public class OleDbParameterCollection : IEnumerable
	{
		readonly List<OleDbParameter> _list = new List<OleDbParameter>();

		public OleDbParameter AddWithValue(string parameterName, object value)
		{
			OleDbParameter p = new OleDbParameter { Value = value };
			_list.Add(p);
			return p;
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}
	}

	public class OleDbCommand
	{
		public OleDbCommand()
		{
			CommandType = CommandType.Text;
			Parameters = new OleDbParameterCollection();
		}

		public OleDbCommand(string cmdText) : this()
		{
			CommandText = cmdText;
		}

		public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText)
		{
			Connection = connection;
		}

		public string CommandText { get; set; }
		public OleDbConnection Connection { get; set; }
		public CommandType CommandType { get; set; }
		public OleDbParameterCollection Parameters { get; private set; }

		public int ExecuteNonQuery()
		{
			return Run(c => c.ExecuteNonQuery());
		}

		/// <summary>
		/// Runs the rewritten statement on the open connection (Fill opens a closed one for the
		/// call, as DbDataAdapter does); a saved query called as a stored procedure is its view. Parameters bind by
		/// position to the ? marks, as in OleDb.
		/// </summary>
		internal T Run<T>(Func<SqliteCommand, T> run, bool fill = false)
		{
			bool close = Connection.State == ConnectionState.Closed;
			if (close && !fill)
				throw new InvalidOperationException("The command requires an open and available Connection. The connection's current state is closed.");
			if (close)
				Connection.Open();
			try
			{
				Connection.SyncLinks();
				List<string> attach = new List<string>();
				string sql = CommandType == CommandType.StoredProcedure ? "select * from [" + CommandText + "]" : JetSql.Rewrite(CommandText, attach);
				for (int i = 0; i < attach.Count; i++)
				{
					if (!File.Exists(attach[i]))
						throw new FileNotFoundException("Could not find file '" + attach[i] + "'.", attach[i]);
					Connection.Execute("attach database ? as jetext" + i, attach[i]);
				}
				try
				{
					using (SqliteCommand cmd = new SqliteCommand(sql, Connection.Sqlite))
					{
						foreach (OleDbParameter p in Parameters)
							cmd.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
						return run(cmd);
					}
				}
				finally
				{
					for (int i = 0; i < attach.Count; i++)
						Connection.Execute("detach database jetext" + i);
				}
			}
			finally
			{
				if (close)
					Connection.Close();
			}
		}
	}

	public class OleDbDataAdapter
	{
		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}

		public OleDbCommand SelectCommand { get; set; }

		public int Fill(DataSet dataSet)
		{
			return Fill(dataSet, "Table");
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			return SelectCommand.Run(c => new SqliteDataAdapter(c).Fill(dataSet, srcTable), true);
		}

		public int Fill(DataTable dataTable)
		{
			return SelectCommand.Run(c => new SqliteDataAdapter(c).Fill(dataTable), true);
		}
	}
}
