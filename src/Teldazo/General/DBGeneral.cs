using System;

namespace Teldazo.General
{
	/// <summary>
	/// Connection strings and constants shared by the data access code.
	/// </summary>
	public static class DBGeneral
	{
		/// <summary>
		/// Stands for "no date" where a DateTime can't be null.
		/// </summary>
		public static readonly DateTime ZERO_DATE = DateTime.MinValue;

		public static string ConnectionStringAccess(string path)
		{
			return ConnectionStringAccess(path, "");
		}

		/// <summary>
		/// A Jet 4.0 connection string for an Access database file.
		/// </summary>
		public static string ConnectionStringAccess(string path, string password)
		{
			return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Jet OLEDB:Database Password=" + password;
		}
	}
}
