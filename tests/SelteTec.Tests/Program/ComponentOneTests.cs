/*
 * Drives ComponentOneStandard's helpers against real ComponentOne controls on a shown form, using
 * a three-row size table whose IDs are out of order. The grid test binds to a sorted view, so view
 * position and table position differ, and GetGridRow and DeleteGridRows must map between them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using C1.Win.C1TrueDBGrid;
using Teldazo.General;
using Xunit;

namespace SelteTec.Tests.Program
{
	/// <summary>
	/// Teldazo.General.ComponentOneStandard's grid and combo helpers on a form under Xvfb; with
	/// the other screens, as Mono's forms share one X connection.
	/// </summary>
	[Collection("ProgramData")]
	public class ComponentOneTests
	{
		private static DataTable Sizes()
		{
			DataTable table = new DataTable("Sizes");
			table.Columns.Add("SizeID", typeof(int));
			table.Columns.Add("Size", typeof(string));
			// Added as IDs 3, 1, 6, so sorting by SizeID reorders them to 1, 3, 6.
			table.Rows.Add(3, "1\"");
			table.Rows.Add(1, "1/2\"");
			table.Rows.Add(6, "2\"");
			return table;
		}

		[Fact]
		public void GridRowFollowsTheSortedViewAndSelectedRowsAreDeleted()
		{
			DataTable table = Sizes();
			table.DefaultView.Sort = "SizeID";
			using (Form form = new Form())
			{
				C1TrueDBGrid grid = new C1TrueDBGrid();
				form.Controls.Add(grid);
				grid.SetDataBinding(table.DefaultView, "", true);
				form.Show();

				grid.CurrentCell = grid[0, 1];
				// Grid row 1 is SizeID 3 in the sorted view, where table row 1 would have given
				// SizeID 1.
				Assert.Equal(3, ComponentOneStandard.GetGridRow(form, grid)["SizeID"]);

				grid.MultiSelect = true;
				grid.ClearSelection();
				grid.Rows[0].Selected = true;
				grid.Rows[2].Selected = true;
				// Grid rows 0 and 2 are SizeID 1 and 6, leaving only 3 in the table.
				ComponentOneStandard.DeleteGridRows(grid);
				Assert.Equal(1, table.Rows.Count);
				Assert.Equal(3, table.Rows[0]["SizeID"]);
			}
		}

		[Fact]
		public void CombosListTheTableWithAnOptionalNoValueRow()
		{
			DataTable table = Sizes();
			using (Form form = new Form())
			{
				C1Combo combo = new C1Combo();
				form.Controls.Add(combo);
				ComponentOneStandard.PopulateCombo(combo, table, "SizeID", "Size", "(none)");
				form.Show();
				// PopulateCombo appended the no-value row to the source table itself, with SizeID
				// 0.
				Assert.Equal(0, table.Rows[3]["SizeID"]);

				combo.SelectedIndex = 2;
				// Index 2 gives SizeID 6, the third row in table order.
				Assert.Equal(6, ComponentOneStandard.GetGridRow(form, combo)["SizeID"]);

				ComponentOneStandard.PopulateCombo(combo, Sizes());
				Assert.Equal("SizeID", combo.ValueMember);
			}
		}

		[Fact]
		public void ListItemsAndDatesAreReadAsText()
		{
			ValueItemCollection items = ComponentOneStandard.LoadListItems(Sizes());
			Assert.Equal(3, items.Count);
			// Values come back as text, so SizeID 6 reads as "6".
			Assert.Equal("6", items[2].Value);
			Assert.Equal("2\"", items[2].DisplayValue);

			C1DataColumn column = new C1DataColumn { Value = "2026-06-01" };
			BeforeColUpdateEventArgs e = new BeforeColUpdateEventArgs(new C1DisplayColumn(column));
			ComponentOneStandard.ParseDate(e);
			Assert.False(e.Cancel);
			// The text is parsed and written back as the current culture's short date, and the
			// update is not cancelled.
			Assert.Equal(new DateTime(2026, 6, 1).ToShortDateString(), column.Value);
		}
	}
}
