// Stands in for Telerik UI for WinForms: the grid view, its template and columns, on DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { Fill }

    public enum ScrollState { AlwaysHide }

    public class TableViewDefinition
    {
    }

    public class GridViewDataColumn : DataGridViewColumn
    {
        protected GridViewDataColumn(DataGridViewCell cellTemplate) : base(cellTemplate) { }

        /// <summary>Kept for the callers; the grid has no expression editor.</summary>
        public bool EnableExpressionEditor { get; set; }

        public bool IsVisible
        {
            get => Visible;
            set => Visible = value;
        }

        public int MinWidth
        {
            get => MinimumWidth;
            set => MinimumWidth = Math.Max(2, value);
        }

        /// <summary>Kept for the callers; a column may grow as wide as the grid.</summary>
        public int MaxWidth { get; set; }

        public bool WrapText
        {
            get => DefaultCellStyle.WrapMode == DataGridViewTriState.True;
            set => DefaultCellStyle.WrapMode = value ? DataGridViewTriState.True : DataGridViewTriState.False;
        }

        public bool AllowResize
        {
            get => Resizable != DataGridViewTriState.False;
            set => Resizable = value ? DataGridViewTriState.True : DataGridViewTriState.False;
        }

        public bool AllowSort
        {
            get => SortMode != DataGridViewColumnSortMode.NotSortable;
            set => SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>Kept for the callers; the column does not appear in any chooser.</summary>
        public bool VisibleInColumnChooser { get; set; }
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
        public GridViewTextBoxColumn() : base(new DataGridViewTextBoxCell()) { }
    }

    /// <summary>A column of dates shown by FormatString, a composite format such as "{0: M/d/yyyy}".</summary>
    public class GridViewDateTimeColumn : GridViewDataColumn
    {
        public GridViewDateTimeColumn() : base(new DateTimeCell()) { }

        public string FormatString { get; set; }

        /// <summary>Kept for the callers; it is the format of an editor, and the cells are read-only text.</summary>
        public DateTimePickerFormat Format { get; set; }

        private class DateTimeCell : DataGridViewTextBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                if (OwningColumn is GridViewDateTimeColumn column && !string.IsNullOrEmpty(column.FormatString) && value is DateTime)
                    return string.Format(column.FormatString, value).Trim();
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }
    }

    /// <summary>A column of buttons; a click raises the grid's CommandCellClick.</summary>
    public class GridViewCommandColumn : GridViewDataColumn
    {
        public GridViewCommandColumn() : base(new CommandCell()) { }

        public string DefaultText { get; set; }

        /// <summary>When set, every button shows DefaultText rather than the cell's value.</summary>
        public bool UseDefaultText { get; set; }

        private class CommandCell : DataGridViewButtonCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                if (OwningColumn is GridViewCommandColumn column && column.UseDefaultText)
                    return column.DefaultText;
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }
        }
    }

    public class GridViewCellEventArgs : EventArgs
    {
    }

    public delegate void CommandCellClickEventHandler(object sender, GridViewCellEventArgs e);

    /// <summary>The command cell that was clicked; it is the sender of CommandCellClick.</summary>
    public class GridCommandCellElement
    {
        internal GridCommandCellElement(DataGridViewRow row)
        {
            RowInfo = row;
        }

        public DataGridViewRow RowInfo { get; }
    }

    public class GridViewSelectionCancelEventArgs : CancelEventArgs
    {
    }

    public delegate void GridViewSelectionCancelEventHandler(object sender, GridViewSelectionCancelEventArgs e);

    /// <summary>The rows of a grid, enumerable with LINQ.</summary>
    public class GridViewRowCollection : IEnumerable<DataGridViewRow>
    {
        private readonly DataGridViewRowCollection rows;

        internal GridViewRowCollection(DataGridViewRowCollection rows)
        {
            this.rows = rows;
        }

        public DataGridViewRow this[int index] => rows[index];

        public int Add(params object[] values) => rows.Add(values);

        public void Clear() => rows.Clear();

        public IEnumerator<DataGridViewRow> GetEnumerator() => rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The grid's settings; each one that a DataGridView has is handed on to it, the others only shape the look.</summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly RadGridView grid;

        internal GridViewTemplate(RadGridView grid)
        {
            this.grid = grid;
        }

        public DataGridViewColumnCollection Columns => grid.Columns;

        public bool AllowAddNewRow { get => grid.AllowUserToAddRows; set => grid.AllowUserToAddRows = value; }
        public bool AllowDeleteRow { get => grid.AllowUserToDeleteRows; set => grid.AllowUserToDeleteRows = value; }
        public bool AllowColumnReorder { get => grid.AllowUserToOrderColumns; set => grid.AllowUserToOrderColumns = value; }
        public bool AllowColumnResize { get => grid.AllowUserToResizeColumns; set => grid.AllowUserToResizeColumns = value; }
        public bool AllowRowResize { get => grid.AllowUserToResizeRows; set => grid.AllowUserToResizeRows = value; }
        public bool AllowEditRow { get => !grid.ReadOnly; set => grid.ReadOnly = !value; }
        public bool ShowColumnHeaders { get => grid.ColumnHeadersVisible; set => grid.ColumnHeadersVisible = value; }
        public bool ShowRowHeaderColumn { get => grid.RowHeadersVisible; set => grid.RowHeadersVisible = value; }

        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get => GridViewAutoSizeColumnsMode.Fill;
            // The value set is ignored: the grid is always switched to Fill and the getter always
            // reports Fill, while Telerik's grid keeps the mode it is given.
            set => grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public ScrollState HorizontalScrollState
        {
            get => ScrollState.AlwaysHide;
            // The value set is ignored: horizontal scroll bars are always turned off and
            // AlwaysHide is always reported, while Telerik's grid keeps the state it is given.
            set => grid.ScrollBars = ScrollBars.Vertical;
        }

        public bool EnableSorting
        {
            get => grid.Columns.Cast<DataGridViewColumn>().Any(c => c.SortMode != DataGridViewColumnSortMode.NotSortable);
            set
            {
                // Only the columns present when this is set are changed, so a column added later
                // keeps its own sort mode, whereas Telerik's template setting governs every
                // column.
                foreach (DataGridViewColumn column in grid.Columns)
                    column.SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Stored only: no cell or header context menus, column chooser, grouping or filtering row
        /// appear, unlike Telerik's grid, which offers them.
        /// </summary>
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool AllowRowHeaderContextMenu { get; set; }
        public bool EnableGrouping { get; set; }
        public bool ShowFilteringRow { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A grid of whole-row selection. SelectionChanging is raised before the user or CurrentRow moves the
    /// selection to another row, and a handler can cancel it; CommandCellClick is raised by a command column's button.
    /// </summary>
    public class RadGridView : DataGridView
    {
        public RadGridView()
        {
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            AllowUserToAddRows = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            BackgroundColor = System.Drawing.SystemColors.Window;
            MasterTemplate = new GridViewTemplate(this);
            Rows = new GridViewRowCollection(base.Rows);
        }

        public event GridViewSelectionCancelEventHandler SelectionChanging;
        public event CommandCellClickEventHandler CommandCellClick;

        public RootRadElement RootElement { get; } = RootRadElement.WithBorder();

        public GridViewTemplate MasterTemplate { get; }

        public new GridViewRowCollection Rows { get; }

        public new IEnumerable<DataGridViewRow> SelectedRows => base.SelectedRows.Cast<DataGridViewRow>().Reverse();

        public new DataGridViewRow CurrentRow
        {
            get => base.CurrentRow;
            set
            {
                // Setting null does nothing here, whereas Telerik's grid then clears its current
                // row.
                if (value == null || value == base.CurrentRow || !AllowSelectionChange())
                    return;
                var column = Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (column != null)
                    CurrentCell = value.Cells[column.Index];
                if (!value.Selected)
                {
                    ClearSelection();
                    value.Selected = true;
                }
            }
        }

        public bool AutoSizeRows
        {
            get => AutoSizeRowsMode == DataGridViewAutoSizeRowsMode.AllCells;
            set => AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
        }

        /// <summary>Kept for the callers; they only shape the look.</summary>
        public bool AllowShowFocusCues { get; set; }
        public bool EnableHotTracking { get; set; }
        public bool HideSelection { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowGroupPanelScrollbars { get; set; }
        public bool ShowItemToolTips { get; set; }
        public bool ShowNoDataText { get; set; }

        private bool AllowSelectionChange()
        {
            var e = new GridViewSelectionCancelEventArgs();
            SelectionChanging?.Invoke(this, e);
            return !e.Cancel;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var row = HitTest(e.X, e.Y).RowIndex;
            if (row >= 0 && base.CurrentRow != null && row != base.CurrentRow.Index && !AllowSelectionChange())
                return;
            base.OnMouseDown(e);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    if (!AllowSelectionChange())
                        return true;
                    break;
            }
            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            // The event arguments carry no row or column, unlike Telerik's, which expose Row and
            // Column, so a handler finds the row through the sender's RowInfo.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is GridViewCommandColumn)
                CommandCellClick?.Invoke(new GridCommandCellElement(base.Rows[e.RowIndex]), new GridViewCellEventArgs());
        }
    }
}
