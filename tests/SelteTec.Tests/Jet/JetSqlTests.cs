extern alias App;
using System;
using System.Data;
using System.IO;
using Xunit;
using OleDb = App::System.Data.OleDb;

namespace SelteTec.Tests.Jet
{
	/// <summary>
	/// The Jet SQL the project's statements use, run through the Jet stand-in on SQLite files.
	/// </summary>
	public class JetSqlTests
	{
		private const string ITEMS = "CREATE TABLE t (id INT, a TEXT, b TEXT, c INT); INSERT INTO t VALUES (1, 'x', 'y', NULL), (2, 'p', 'q', 5); CREATE VIEW qGetVersion AS SELECT 7 AS ReleaseDate;";
		private readonly string _dir = TestFiles.NewFolder();

		private static string Conn(string path)
		{
			return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + " ;Jet OLEDB:Database Password=pw";
		}

		private object Scalar(string path, string sql, CommandType type = CommandType.Text)
		{
			using (OleDb.OleDbConnection conn = new OleDb.OleDbConnection(Conn(path)))
			{
				OleDb.OleDbCommand cmd = new OleDb.OleDbCommand(sql, conn);
				cmd.CommandType = type;
				conn.Open();
				return cmd.ExecuteScalar();
			}
		}

		[Theory]
		[InlineData("select top 1 id from t order by id desc;", "2")]
		[InlineData("select [t.a] & \" - \" & b from t where id = 1", "x - y")]
		[InlineData("select Min(a+ \" - \"+[t.b]) from t", "p - q")]
		[InlineData("select Min(IIf(IsNull([c]),0,[c])) & '' from t", "0")]
		[InlineData("select count(*) from t where c is null and IsNull(c) = true", "1")]
		public void RewritesRun(string jet, string expected)
		{
			string db = TestFiles.Database(Path.Combine(_dir, "a.mdb"), ITEMS);
			Assert.Equal(expected, Convert.ToString(Scalar(db, jet)));
		}

		[Fact]
		public void DeleteStarSavedQueryAndPositionalParameters()
		{
			string db = TestFiles.Database(Path.Combine(_dir, "a.mdb"), ITEMS);
			using (OleDb.OleDbConnection conn = new OleDb.OleDbConnection(Conn(db)))
			{
				conn.Open();
				Assert.Equal(1, new OleDb.OleDbCommand("delete * from t where id = 1", conn).ExecuteNonQuery());
				OleDb.OleDbCommand cmd = new OleDb.OleDbCommand("select a, c from t where b = ? and id = ?", conn);
				cmd.Parameters.AddWithValue("@B", "q");
				cmd.Parameters.AddWithValue("@Id", 2);
				DataSet ds = new DataSet();
				new OleDb.OleDbDataAdapter(cmd).Fill(ds);
				Assert.Equal("p", ds.Tables[0].Rows[0]["a"]);
			}
			Assert.Equal("7", Convert.ToString(Scalar(db, "qGetVersion", CommandType.StoredProcedure)));
			Assert.Throws<FileNotFoundException>(() => new OleDb.OleDbConnection(Conn(Path.Combine(_dir, "none.mdb"))).Open());
			Assert.False(File.Exists(Path.Combine(_dir, "none.mdb")));
		}

		[Fact]
		public void InlineDatabaseAndUpdateInnerJoin()
		{
			string prod = TestFiles.Database(Path.Combine(_dir, "prod.mdb"), ITEMS + "UPDATE t SET a = 'user', c = 9;");
			string db = TestFiles.Database(Path.Combine(_dir, "new.mdb"), ITEMS + "CREATE TABLE u (id INT, a TEXT, c INT);");
			Scalar(db, string.Format("insert into u ( [id],[a] )  select [id],[a] from [MS Access;Database={0};PWD=pw;].t where id>=2", prod));
			Assert.Equal("user", Convert.ToString(Scalar(db, "select a from u")));
			Scalar(db, "UPDATE t INNER JOIN u ON (t.id = u.id) SET t.a = u.a, t.c = u.id WHERE (((t.id)<10));");
			Assert.Equal("x|y|;user|q|2;", TestFiles.Scalar(db, "select group_concat(a || '|' || b || '|' || ifnull(c, ''), ';') || ';' from t"));
		}

		[Fact]
		public void LinkedTablesCompactAndRelink()
		{
			string parts = TestFiles.Database(Path.Combine(_dir, "parts.mdb"), ITEMS);
			string parts2 = TestFiles.Database(Path.Combine(_dir, "parts2.mdb"), ITEMS + "UPDATE t SET a = 'moved';");
			string db = TestFiles.Database(Path.Combine(_dir, "fab.mdb"), "CREATE TABLE local (id INT);");
			using (OleDb.OleDbConnection early = new OleDb.OleDbConnection(Conn(db)))
			{
				early.Open();
				App::ADODB.Connection adodb = new App::ADODB.Connection();
				adodb.Open(Conn(db), "", "", 0);
				App::ADOX.Catalog cat = new App::ADOX.Catalog();
				cat.ActiveConnection = adodb;
				Assert.ThrowsAny<Exception>(() => cat.Tables.Delete("tImport"));
				App::ADOX.Table link = new App::ADOX.Table();
				link.Name = "tImport";
				link.ParentCatalog = cat;
				link.Properties["Jet OLEDB:Create Link"].Value = true;
				link.Properties["Jet OLEDB:Link Provider String"].Value = "MS Access;Pwd=pw";
				link.Properties["Jet OLEDB:Link Datasource"].Value = parts;
				link.Properties["Jet OLEDB:Remote Table Name"].Value = "t";
				cat.Tables.Append(link);
				adodb.Close();
				// a connection opened before the link was made sees it too
				Assert.Equal("p", Convert.ToString(new OleDb.OleDbCommand("select a from tImport where id = 2", early).ExecuteScalar()));
			}
			// relink: find the links by their data source and repoint them
			App::ADOX.Catalog relink = new App::ADOX.Catalog();
			relink.ActiveConnection = Conn(db);
			foreach (App::ADOX.Table t in relink.Tables)
				if (Convert.ToString(t.Properties["Jet OLEDB:Link Datasource"].Value) != "")
					t.Properties["Jet OLEDB:Link Datasource"].Value = parts2;
			((App::ADODB.Connection)relink.ActiveConnection).Close();
			Assert.Equal("moved", Convert.ToString(Scalar(db, "select a from tImport where id = 2")));

			string compact = Path.Combine(_dir, "compact.mdb");
			new App::JRO.JetEngine().CompactDatabase(Conn(db), Conn(compact));
			Assert.Equal("moved", Convert.ToString(Scalar(compact, "select a from tImport where id = 2")));
			Assert.ThrowsAny<Exception>(() => new App::JRO.JetEngine().CompactDatabase(Conn(db), Conn(compact)));
		}
	}
}
