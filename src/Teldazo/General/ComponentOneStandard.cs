/*
 * Helpers for ComponentOne grids and combos bound to ADO.NET data: they find the selected DataRow
 * through the form's binding context, delete selected grid rows, bind combos, build value-item
 * lists and check date edits. Each combo overload runs the same steps: HoldFields, then
 * DataSource, ValueMember and DisplayMember. Overloads given no column names take the first column
 * as the ID or value and the second as the text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1List;
using C1.Win.C1TrueDBGrid;

namespace Teldazo.General
{
    public static class ComponentOneStandard
    {
        /// <summary>
        /// The Bookmark is an index into the list of the CurrencyManager that the form keeps for
        /// this DataSource/DataMember pair. The cast needs that list to be a DataView, as it is
        /// when the grid is bound to a DataTable. A Bookmark of -1 means there is no current row,
        /// so null is returned.
        /// </summary>
        public static DataRow GetGridRow(Form frm, C1.Win.C1TrueDBGrid.C1TrueDBGrid grd)
        {
            if(grd.Bookmark == -1)
                return null;

            var cursor = (CurrencyManager)frm.BindingContext[grd.DataSource, grd.DataMember];
            return ((DataView)cursor.List)[grd.Bookmark].Row;
        }

        /// <summary>
        /// Same lookup as the grid overload, with the same DataView requirement, for a combo's
        /// current Bookmark.
        /// </summary>
        public static DataRow GetGridRow(Form frm, C1.Win.C1List.C1Combo combo)
        {
            if (combo.Bookmark == -1)
                return null;

            var cursor = (CurrencyManager)frm.BindingContext[combo.DataSource, combo.DataMember];
            return ((DataView)cursor.List)[combo.Bookmark].Row;
        }

        /// <summary>
        /// Deletes the highest selected index first and recurses once per row until the selection
        /// is empty. Working from the end keeps the lower selected indices pointing at the same
        /// rows. The recursion ends only if Delete also removes that index from SelectedRows.
        /// </summary>
        public static void DeleteGridRows(C1.Win.C1TrueDBGrid.C1TrueDBGrid grid)
        {
            if (grid.SelectedRows.Count == 0)
                return;

            int lastSelected = grid.SelectedRows[grid.SelectedRows.Count - 1];
            grid.Delete(lastSelected);
            DeleteGridRows(grid);
        }

        public static void PopulateCombo(C1Combo combo, DataTable list, string valueMember, string displayMember, string noValueText)
        {
            // HoldFields is called before DataSource is set so the combo keeps its existing column
            // layout and does not rebuild it from the new source.
            combo.HoldFields();
            combo.DataSource = list;
            combo.ValueMember = valueMember;
            combo.DisplayMember = displayMember;
            // An empty text adds no row. Otherwise a row with value 0 is appended to the DataTable
            // itself, so it lists last, stays in the table and is added again on every call. The
            // value column must accept 0.
            if (noValueText != "")
            {
                DataRow row = list.NewRow();
                row[valueMember] = 0;
                row[displayMember] = noValueText;
                list.Rows.Add(row);
            }
        }

        public static void PopulateCombo(C1Combo combo, DataView list, string valueMember, string displayMember)
        {
            combo.HoldFields();
            combo.DataSource = list;
            combo.ValueMember = valueMember;
            combo.DisplayMember = displayMember;
        }

        public static void PopulateCombo(C1Combo combo, DataTable list, string valueMember, string displayMember, bool bindToBindingSource)
        {
            if (bindToBindingSource)
            {
                // The new BindingSource has an empty DataMember and keeps its own position, so
                // moving through the combo does not move other controls bound straight to the
                // list.
                BindingSource binding = new BindingSource(list, "");
                combo.HoldFields();
                combo.DataSource = binding;
                combo.ValueMember = valueMember;
                combo.DisplayMember = displayMember;
            }
            else
            {
                // Passing "" adds no placeholder row.
                PopulateCombo(combo, list, valueMember, displayMember, "");
            }
        }
        public static void PopulateCombo(C1Combo combo, BindingSource list, string valueMember, string displayMember)
        {
            combo.HoldFields();
            combo.DataSource = list;
            combo.ValueMember = valueMember;
            combo.DisplayMember = displayMember;
        }  

        public static void PopulateCombo(C1Combo combo, DataView list, string valueMember, string displayMember, bool bindToBindingSource)
        {
            if (bindToBindingSource)
            {
                BindingSource binding = new BindingSource(list, "");
                combo.HoldFields();
                combo.DataSource = binding;
                combo.ValueMember = valueMember;
                combo.DisplayMember = displayMember;
            }
            else
            {
                PopulateCombo(combo, list, valueMember, displayMember); 
            }
        }

        public static void PopulateCombo(C1Combo combo, DataTable list)
        {
            // The table needs at least two columns.
            PopulateCombo(combo, list,  list.Columns[0].ColumnName, list.Columns[1].ColumnName, true);
        }

        public static C1.Win.C1TrueDBGrid.ValueItemCollection LoadListItems(BindingSource bindingSource, string IDColumn, string textColumn)
        {
            C1.Win.C1TrueDBGrid.ValueItemCollection list = new C1.Win.C1TrueDBGrid.ValueItemCollection();

            // Each item is cast to DataRowView, so the BindingSource must wrap a table or view;
            // its sort and filter decide the order. IDs and text are turned into strings.
            foreach (DataRowView row in bindingSource)
            {
                C1.Win.C1TrueDBGrid.ValueItem item = new C1.Win.C1TrueDBGrid.ValueItem(row[IDColumn].ToString(), row[textColumn].ToString());
                list.Add(item);
            }
            return list;
        }

        public static C1.Win.C1TrueDBGrid.ValueItemCollection LoadListItems(DataTable table, string IDColumn, string textColumn)
        {
            C1.Win.C1TrueDBGrid.ValueItemCollection list = new C1.Win.C1TrueDBGrid.ValueItemCollection();

            // Walks table.Rows in stored order, so no view filter or sort applies here.
            foreach (DataRow row in table.Rows)
            {
                C1.Win.C1TrueDBGrid.ValueItem item = new C1.Win.C1TrueDBGrid.ValueItem(row[IDColumn].ToString(), row[textColumn].ToString());
                list.Add(item);
            }
            return list;
        }

        public static C1.Win.C1TrueDBGrid.ValueItemCollection LoadListItems(DataTable table)
        {
            // Goes through DefaultView, so that view's current sort and RowFilter apply.
            return LoadListItems(table.DefaultView);
        }

        public static C1.Win.C1TrueDBGrid.ValueItemCollection LoadListItems(DataView view)
        {
            return LoadListItems(view, view.Table.Columns[0].ColumnName, view.Table.Columns[1].ColumnName);
        }

        public static C1.Win.C1TrueDBGrid.ValueItemCollection LoadListItems(DataView view, string IDColumn, string textColumn)
        {
            C1.Win.C1TrueDBGrid.ValueItemCollection list = new C1.Win.C1TrueDBGrid.ValueItemCollection();
            
            foreach (DataRowView row in view)
            {
                C1.Win.C1TrueDBGrid.ValueItem item = new C1.Win.C1TrueDBGrid.ValueItem(row[IDColumn].ToString(), row[textColumn].ToString());
                list.Add(item);
            }
            return list;
        }

        public static void ParseDate(C1.Win.C1TrueDBGrid.BeforeColUpdateEventArgs e)
        {
            // The cell value is replaced by the result of Validation.TranslateDate. Any exception
            // cancels the column update and shows its message instead.
            try
            {
                string dtString = e.Column.DataColumn.Value.ToString();
                dtString = Validation.TranslateDate(dtString);
                e.Column.DataColumn.Value = dtString;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                MessageBox.Show(ex.Message, "Validation");
            }
        }
    }
}
