// Stands for the ComponentOne True DBGrid control (C1.Win.C1TrueDBGrid, commercial, not served):
// a DataGridView with only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace C1.Win.C1TrueDBGrid
{
	public enum RowSizingEnum
	{
		None,
		AllRows
	}

	public class C1TrueDBGrid : DataGridView
	{
		private readonly List<Image> _images = new List<Image>();
		private readonly PreviewInfo _previewInfo = new PreviewInfo();
		private readonly PrintInfo _printInfo = new PrintInfo();
		private RowSizingEnum _rowSizing = RowSizingEnum.AllRows;

		public C1TrueDBGrid()
		{
			// The grid adds no rows of its own; a blank new row would take drops and deletes.
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
		}

		public bool AllowColSelect { get; set; }
		public bool AllowFilter { get; set; }
		public bool AlternatingRows { get; set; }
		public string Caption { get; set; }
		public string GroupByCaption { get; set; }
		public string PropBag { get; set; }

		public bool AllowDelete
		{
			get { return AllowUserToDeleteRows; }
			set { AllowUserToDeleteRows = value; }
		}

		public RowSizingEnum AllowRowSizing
		{
			get { return _rowSizing; }
			set
			{
				_rowSizing = value;
				AllowUserToResizeRows = value != RowSizingEnum.None;
			}
		}

		public List<Image> Images
		{
			get { return _images; }
		}

		public PreviewInfo PreviewInfo
		{
			get { return _previewInfo; }
		}

		public PrintInfo PrintInfo
		{
			get { return _printInfo; }
		}

		/// <summary>
		/// Index of the current row; -1 when there is none.
		/// </summary>
		public int Row
		{
			get { return CurrentCellAddress.Y; }
		}

		/// <summary>
		/// The current row's position in the bound list; -1 when there is none.
		/// </summary>
		public int Bookmark
		{
			get { return CurrentCellAddress.Y; }
		}

		/// <summary>
		/// Indexes of the selected rows, lowest first.
		/// </summary>
		public new List<int> SelectedRows
		{
			get
			{
				List<int> rows = new List<int>();
				foreach (DataGridViewRow row in base.SelectedRows)
					rows.Add(row.Index);
				rows.Sort();
				return rows;
			}
		}

		/// <summary>
		/// The bound item of the row.
		/// </summary>
		public object this[int row]
		{
			get { return Rows[row].DataBoundItem; }
		}

		/// <summary>
		/// The value of a column in the row's bound item.
		/// </summary>
		public object this[int row, string column]
		{
			get { return ((DataRowView)this[row])[column]; }
			set { ((DataRowView)this[row])[column] = value; }
		}

		public void SetDataBinding(object dataSource, string dataMember, bool holdFields)
		{
			DataMember = dataMember;
			DataSource = dataSource;
		}

		/// <summary>
		/// Index of the displayed row at the client y coordinate; -1 when there is none.
		/// </summary>
		public int RowContaining(int y)
		{
			for (int i = 0; i < Rows.Count; i++)
			{
				Rectangle r = GetRowDisplayRectangle(i, true);
				if (y >= r.Top && y < r.Bottom)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Ends the cell edit that Mono's grid starts on a click of the current cell, so the grid,
		/// not its editor, is the active control when DoubleClick handlers run.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			EndEdit();
			base.OnDoubleClick(e);
		}

		/// <summary>
		/// Removes the row from the bound list.
		/// </summary>
		public void Delete(int row)
		{
			((CurrencyManager)BindingContext[DataSource, DataMember]).RemoveAt(row);
		}
	}

	public class PreviewInfo
	{
		public Point Location { get; set; }
		public Size Size { get; set; }
		public int ZoomFactor { get; set; }
	}

	public class PrintInfo
	{
		public PageSettings PageSettings { get; set; }
	}

	public class ValueItem
	{
		public ValueItem(string value, object displayValue)
		{
			Value = value;
			DisplayValue = displayValue;
		}

		public string Value { get; set; }
		public object DisplayValue { get; set; }
	}

	public class ValueItemCollection : System.Collections.ObjectModel.Collection<ValueItem>
	{
	}

	public class C1DataColumn
	{
		public object Value { get; set; }
	}

	public class C1DisplayColumn
	{
		public C1DisplayColumn(C1DataColumn dataColumn)
		{
			DataColumn = dataColumn;
		}

		public C1DataColumn DataColumn { get; private set; }
	}

	public class BeforeColUpdateEventArgs : CancelEventArgs
	{
		public BeforeColUpdateEventArgs(C1DisplayColumn column)
		{
			Column = column;
		}

		public C1DisplayColumn Column { get; private set; }
	}
}
