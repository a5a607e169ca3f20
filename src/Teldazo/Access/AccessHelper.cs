using System;
using System.Data;
using System.Data.OleDb;

namespace Teldazo.Access
{
	/// <summary>
	/// Runs statements and saved queries against an Access database through OleDb.
	/// </summary>
	public static class AccessHelper
	{
		public static DataSet ExecuteDataset(OleDbConnection connection, CommandType commandType, string commandText)
		{
			OleDbCommand cmd = new OleDbCommand(commandText, connection);
			cmd.CommandType = commandType;
			DataSet ds = new DataSet();
			OleDbDataAdapter da = new OleDbDataAdapter(cmd);
			da.Fill(ds);
			return ds;
		}

		/// <summary>
		/// Opens its own connection for the one statement and closes it again.
		/// </summary>
		public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				connection.Open();
				return ExecuteDataset(connection, commandType, commandText);
			}
		}

		/// <summary>
		/// Runs a saved query of the database by its name.
		/// </summary>
		public static DataSet ExecuteDataset(OleDbConnection connection, string savedQueryName)
		{
			return ExecuteDataset(connection, CommandType.StoredProcedure, savedQueryName);
		}

		public static int ExecuteNonQuery(OleDbConnection connection, CommandType commandType, string commandText)
		{
			OleDbCommand cmd = new OleDbCommand(commandText, connection);
			cmd.CommandType = commandType;
			return cmd.ExecuteNonQuery();
		}
	}
}
