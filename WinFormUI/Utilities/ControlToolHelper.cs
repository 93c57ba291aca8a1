using MiniExcelLibs;

namespace WinFormUI.Utilities
{
    /// <summary>
    /// Shared helpers of the screens: combo and grid filling, message boxes, clearing editors,
    /// button states and the Excel export. Several are extension methods.
    /// </summary>
    public static class ControlToolHelper
    {
        /// <summary>
        /// Binds the items by their Name and Id properties. The combo gets its own copy of the list,
        /// so two controls filled from one list (a grid and a combo, or two combos) do not share a
        /// current position and move each other.
        /// </summary>
        public static void ComboboxFill<T>(ComboBox comboBox, List<T> items)
        {
            comboBox.DisplayMember = "Name";
            comboBox.ValueMember = "Id";
            comboBox.DataSource = items.ToList();
        }

        public static void ErrorMessageBox(this string message, string caption = "Hata!")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void SuccessMessageBox(this string message, string caption = "Bilgi")
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Empties the text boxes, unticks the check boxes and unselects the combos under the
        /// parent, at any depth. Combo lists stay bound, so a caller can select index 0 afterwards.
        /// </summary>
        public static void ClearControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is TextBoxBase textBox) textBox.Clear();
                else if (control is CheckBox checkBox) checkBox.Checked = false;
                // Twice: a bound combo moves to the first item on the first -1 (.NET does so too).
                else if (control is ComboBox comboBox) comboBox.SelectedIndex = comboBox.SelectedIndex = -1;
                else if (!(control is DataGridView)) ClearControls(control);
            }
        }

        /// <summary>
        /// Edit state (a row was clicked) disables the add button and enables the others; the
        /// normal state does the reverse.
        /// </summary>
        public static void CrudButtonEditState(bool isEdit, Button addButton, params Button[] editButtons)
        {
            addButton.Enabled = !isEdit;
            foreach (Button button in editButtons) button.Enabled = isEdit;
        }

        /// <summary>
        /// Binds the list itself (callers cast DataSource back to it) with columns generated from
        /// its property names, and hides, not removes, the hidden columns. With addSelectColumn a
        /// tickable "chkSelect" column comes first and the other columns are made read-only one by
        /// one; without it readOnly applies to the whole grid, which the caller may undo.
        /// </summary>
        public static void GridViewInit<T>(this DataGridView grid, List<T> data, string[] hiddenColumns, bool readOnly, bool fullRowSelect, bool addSelectColumn)
        {
            grid.AutoGenerateColumns = true;
            grid.AllowUserToAddRows = false;
            // Mono binds a grid again, with new columns, the first time its tab is shown; each new
            // column then takes over what was set on the one of the same name it replaces.
            grid.ColumnRemoved -= RememberColumn;
            grid.ColumnRemoved += RememberColumn;
            grid.ColumnAdded -= RestoreColumn;
            grid.ColumnAdded += RestoreColumn;
            grid.DataSource = data;
            grid.SelectionMode = fullRowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
            foreach (string column in hiddenColumns)
            {
                if (grid.Columns.Contains(column)) grid.Columns[column].Visible = false;
            }

            grid.ReadOnly = readOnly && !addSelectColumn;
            if (addSelectColumn && !grid.Columns.Contains("chkSelect"))
            {
                grid.Columns.Insert(0, new DataGridViewCheckBoxColumn { Name = "chkSelect", HeaderText = "", Width = 30 });
            }

            // Mono binds every column of a List<T> read-only; as on .NET, a column of a writable
            // property is left editable, so the grid's ReadOnly alone decides.
            foreach (DataGridViewColumn column in grid.Columns)
            {
                column.ReadOnly = addSelectColumn
                    ? readOnly && column.Name != "chkSelect"
                    : typeof(T).GetProperty(column.DataPropertyName)?.CanWrite != true;
            }
        }

        private static readonly Dictionary<(DataGridView, string), DataGridViewColumn> RemovedColumns = new Dictionary<(DataGridView, string), DataGridViewColumn>();

        private static void RememberColumn(object sender, DataGridViewColumnEventArgs e)
        {
            RemovedColumns[((DataGridView)sender, e.Column.Name)] = e.Column;
        }

        /// <summary>
        /// A column takes over the header text (callers rename headers after GridViewInit),
        /// visibility and read-only flag of the column of its name and kind removed before it.
        /// </summary>
        private static void RestoreColumn(object sender, DataGridViewColumnEventArgs e)
        {
            if (!RemovedColumns.TryGetValue(((DataGridView)sender, e.Column.Name), out DataGridViewColumn old) || old.GetType() != e.Column.GetType()) return;
            e.Column.HeaderText = old.HeaderText;
            e.Column.Visible = old.Visible;
            e.Column.ReadOnly = old.ReadOnly;
        }

        /// <summary>
        /// Ids of the ticked rows. A grid without a "chkSelect" column gives the ids of the rows
        /// that hold a selected cell.
        /// </summary>
        public static List<int> GetGridViewSelected(this DataGridView grid, string idColumn)
        {
            grid.EndEdit();
            IEnumerable<DataGridViewRow> rows = grid.Columns.Contains("chkSelect")
                ? grid.Rows.Cast<DataGridViewRow>().Where(x => Convert.ToBoolean(x.Cells["chkSelect"].Value))
                : grid.SelectedCells.Cast<DataGridViewCell>().Select(x => x.OwningRow).Distinct();
            return rows.Where(x => !x.IsNewRow).Select(x => Convert.ToInt32(x.Cells[idColumn].Value)).ToList();
        }

        /// <summary>
        /// Saves the visible data columns, in their shown order and under their header texts, to an
        /// .xlsx file the user picks. The title is the suggested file name and the sheet name. A
        /// given file name is written without asking.
        /// </summary>
        public static void ExportExcel(this DataGridView grid, string title, string fileName = null)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = fileName ?? title + ".xlsx" })
            {
                if (fileName == null && dialog.ShowDialog() != DialogResult.OK) return;

                List<DataGridViewColumn> columns = grid.Columns.Cast<DataGridViewColumn>()
                    .Where(x => x.Visible && x.Name != "chkSelect").OrderBy(x => x.DisplayIndex).ToList();
                List<Dictionary<string, object>> rows = grid.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow)
                    .Select(row => columns.ToDictionary(x => x.HeaderText, x => row.Cells[x.Index].Value)).ToList();
                MiniExcel.SaveAs(dialog.FileName, rows, sheetName: title, overwriteFile: true);
            }
        }
    }
}
