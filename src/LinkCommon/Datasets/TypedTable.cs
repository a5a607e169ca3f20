using System;
using System.Data;
using System.Runtime.Serialization;

namespace LinkCommon.Datasets
{
	/// <summary>
	/// Base of the hand-written typed tables of the datasets: rows of type TRow, indexed and
	/// counted like a generated typed table.
	/// </summary>
	public class TypedTable<TRow> : DataTable where TRow : DataRow
	{
		private Func<DataRowBuilder, TRow> _newRow;

		public TypedTable(string tableName, Func<DataRowBuilder, TRow> newRow) : base(tableName)
		{
			_newRow = newRow;
		}

		/// <summary>
		/// For tables that make their rows in their own NewRowFromBuilder.
		/// </summary>
		protected TypedTable(string tableName) : base(tableName)
		{
		}

		protected TypedTable(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public int Count
		{
			get { return Rows.Count; }
		}

		public TRow this[int index]
		{
			get { return (TRow)Rows[index]; }
		}

		/// <summary>
		/// An ID that numbers the rows from 1, for the rows of other tables to refer to.
		/// </summary>
		protected void AddID()
		{
			DataColumn id = Columns.Add("ID", typeof(int));
			id.AutoIncrement = true;
			id.AutoIncrementSeed = 1;
			PrimaryKey = new DataColumn[] { id };
		}

		protected override Type GetRowType()
		{
			return typeof(TRow);
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return _newRow(builder);
		}
	}

	/// <summary>
	/// Base of the typed rows: reading a null column throws as in a generated typed row.
	/// </summary>
	public class TypedRow : DataRow
	{
		protected internal TypedRow(DataRowBuilder builder) : base(builder)
		{
		}

		protected T Get<T>(string column)
		{
			object value = this[column];
			if (value == DBNull.Value)
				throw new StrongTypingException("The value for column '" + column + "' in table '" + Table.TableName + "' is DBNull.", null);
			return (T)value;
		}
	}
}
