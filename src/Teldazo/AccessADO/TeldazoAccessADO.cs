/*
 * Repoints the linked tables of an Access database through ADOX. It opens an ADO connection to
 * dbPath and walks the catalog's tables. For each table flagged as a link, it sets the link's
 * password and data source to linkedPath. The connection is closed even when a property write
 * throws.
 */
using System;
using ADOX;
using Teldazo.General;

namespace Teldazo.AccessADO
{
	/// <summary>
	/// Linked table maintenance through ADOX.
	/// </summary>
	public static class TeldazoAccessADO
	{
		/// <summary>
		/// Points every linked table of dbPath at linkedPath.
		/// </summary>
		public static void RelinkTables(string dbPath, string dbPassword, string linkedPath, string linkedPassword)
		{
			ADODB.Connection conn = new ADODB.Connection();
			conn.Open(DBGeneral.ConnectionStringAccess(dbPath, dbPassword), "", "", 0);
			try
			{
				Catalog cat = new Catalog();
				cat.ActiveConnection = conn;
				foreach (Table table in cat.Tables)
				{
					// The flag is tested as a bool before the cast, so a table whose value is not
					// a bool is skipped instead of failing.
					if (table.Properties["Jet OLEDB:Create Link"].Value is bool && (bool)table.Properties["Jet OLEDB:Create Link"].Value)
					{
						table.Properties["Jet OLEDB:Link Provider String"].Value = "MS Access;Pwd=" + linkedPassword;
						table.Properties["Jet OLEDB:Link Datasource"].Value = linkedPath;
					}
				}
			}
			finally
			{
				conn.Close();
			}
		}
	}
}
