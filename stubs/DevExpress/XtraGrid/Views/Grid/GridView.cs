// Stands in for the DevExpress GridView (the table view of a GridControl) and its RowCellStyle
// event arguments: the rows and shown columns of the view go into a DataGridView in virtual mode,
// cells are formatted by the column's ColumnEdit or DisplayFormat and coloured through
// RowCellStyle, plain cells are edited in place as text and ColumnEdit cells with an editor
// built from the repository item, clicking a header sorts, and the focused and selected rows are
// reported as row handles.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Mirrors a column view onto a DataGridView subclass in virtual mode that sends its events
    /// back to the view's internal handlers, so cell values are fetched and written through
    /// GetRowCellValue and SetRowCellValue and not stored in the table. While the view pushes
    /// columns, row count, widths or the current cell into the table, it sets _syncing, which makes
    /// the current-cell and width handlers return early instead of echoing the change back.
    /// OnColumnsChanged rebuilds the table columns, each tagged with its GridColumn, and then calls
    /// RefreshData, which sets the row count and moves the current cell onto FocusedRowHandle. At
    /// most one in-place editor is open at a time. _posting lets the refresh caused by that
    /// editor's own write pass without closing it. Every option holder given the ApplyOptions
    /// callback feeds it, and it copies the settings onto the table.
    /// </summary>
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>Lets a handler colour one cell: set Appearance's colours or font.</summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    /// <summary>A table of rows and columns.</summary>
    public class GridView : ColumnView
    {
        private readonly GridTable _table;
        private bool _syncing;
        private bool _posting;
        private BaseEdit _editor;
        private int _editorRow = InvalidRowHandle;
        private GridColumn _editorColumn;
        private Point _mouseDown;

        public GridView()
        {
            OptionsCustomization = new GridOptionsCustomization(ApplyOptions);
            OptionsSelection = new GridOptionsSelection(ApplyOptions);
            OptionsView = new GridOptionsView(ApplyOptions);
            Appearance = new GridViewAppearances((s, e) => ApplyOptions());
            _table = new GridTable(this);
            ApplyOptions();
        }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridOptionsCustomization OptionsCustomization { get; }
        public GridOptionsDragDrop OptionsDragDrop { get; } = new GridOptionsDragDrop();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsView OptionsView { get; }
        public GridViewAppearances Appearance { get; }
        public GridViewPrintAppearances AppearancePrint { get; } = new GridViewPrintAppearances();
        /// <summary>
        /// Stored only: nothing in this view reads it, so focus is drawn the DataGridView way
        /// whatever it holds, whereas DevExpress outlines the cell or row this value names.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;

        /// <summary>Raised for every cell drawn: the handler may change the cell's colours.</summary>
        public event RowCellStyleEventHandler RowCellStyle;

        /// <summary>True while the user drags with the mouse inside the table (moving a column, selecting rows).</summary>
        public bool IsDraggingState { get; private set; }

        internal override Control DisplayControl => _table;

        /// <summary>The table drawing the view.</summary>
        private protected DataGridView Table => _table;

        /// <summary>What is under a point given in the GridControl's coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            Point point = GridControl == null ? pt : _table.PointToClient(GridControl.PointToScreen(pt));
            DataGridView.HitTestInfo hit = _table.HitTest(point.X, point.Y);
            return new GridHitInfo(
                hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader,
                hit.Type == DataGridViewHitTestType.Cell);
        }

        public override int[] GetSelectedRows()
        {
            SortedSet<int> rows = new SortedSet<int>();
            foreach (DataGridViewRow row in _table.SelectedRows) rows.Add(row.Index);
            foreach (DataGridViewCell cell in _table.SelectedCells) rows.Add(cell.RowIndex);
            return rows.Count > 0 ? rows.ToArray() : base.GetSelectedRows();
        }

        /// <summary>Sizes every shown column to its content.</summary>
        public void BestFitColumns()
        {
            foreach (GridColumn column in VisibleColumns()) BestFitColumn(column);
        }

        internal override void BestFitColumn(GridColumn column)
        {
            DataGridViewColumn tableColumn = _table.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if (tableColumn == null) return;
            _table.AutoResizeColumn(tableColumn.Index, DataGridViewAutoSizeColumnMode.AllCells);
            column.Width = tableColumn.Width;
        }

        /// <summary>Writes the open in-place editor's value into its cell when it validates; a rejected value is not written.</summary>
        public override bool PostEditor()
        {
            if (_editor == null || !_editor.DoValidate()) return false;
            // The write makes the data source report a change; the editor stays open meanwhile.
            _posting = true;
            try
            {
                SetRowCellValue(_editorRow, _editorColumn, _editor.EditValue);
            }
            finally
            {
                _posting = false;
            }
            return true;
        }

        internal override void RefreshData()
        {
            if (IsUpdatingData) return;
            if (!_posting) CloseEditor(true);
            BuildRows();
            _syncing = true;
            try
            {
                // A DataGridView without columns takes no rows.
                _table.RowCount = _table.ColumnCount == 0 ? 0 : RowCount;
                // The current cell moves only when the focus moved, so refreshing keeps the user's selection.
                if (FocusedRowHandle >= 0 && _table.ColumnCount > 0 && _table.RowCount > 0 && _table.CurrentCell?.RowIndex != FocusedRowHandle)
                {
                    MoveCurrentCell();
                }
            }
            finally
            {
                _syncing = false;
            }
            _table.Invalidate();
        }

        internal override void OnColumnsChanged()
        {
            CloseEditor(true);
            _syncing = true;
            try
            {
                _table.RowCount = 0;
                _table.Columns.Clear();
                foreach (GridColumn column in VisibleColumns()) _table.Columns.Add(CreateTableColumn(column));
            }
            finally
            {
                _syncing = false;
            }
            RefreshData();
        }

        internal override void InvalidateDisplay()
        {
            _syncing = true;
            try
            {
                foreach (DataGridViewColumn tableColumn in _table.Columns)
                {
                    GridColumn column = (GridColumn)tableColumn.Tag;
                    tableColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.DisplayCaption : "";
                    if (!OptionsView.ColumnAutoWidth) tableColumn.Width = Math.Max(column.Width, tableColumn.MinimumWidth);
                    else tableColumn.FillWeight = Math.Max(1, column.Width);
                }
            }
            finally
            {
                _syncing = false;
            }
            _table.Invalidate();
        }

        internal override void OnFocusedRowChanged()
        {
            if (FocusedRowHandle < 0 || _table.ColumnCount == 0 || FocusedRowHandle >= _table.RowCount) return;
            _syncing = true;
            try
            {
                MoveCurrentCell();
            }
            finally
            {
                _syncing = false;
            }
        }

        /// <summary>Puts the table's current cell on the focused row, keeping its column.</summary>
        private void MoveCurrentCell()
        {
            int column = _table.CurrentCell?.ColumnIndex ?? -1;
            if (column < 0 || !_table.Columns[column].Visible)
                column = _table.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible)?.Index ?? -1;
            if (column >= 0) _table.CurrentCell = _table[column, FocusedRowHandle];
        }

        /// <summary>The table column showing a grid column: a check box for check editors, else text.</summary>
        private DataGridViewColumn CreateTableColumn(GridColumn column)
        {
            DataGridViewColumn tableColumn = column.ColumnEdit is RepositoryItemCheckEdit
                ? new DataGridViewCheckBoxColumn { ThreeState = false }
                : new DataGridViewTextBoxColumn();
            tableColumn.Tag = column;
            tableColumn.Name = column.Name;
            tableColumn.HeaderText = column.OptionsColumn.ShowCaption ? column.DisplayCaption : "";
            tableColumn.MinimumWidth = Math.Max(2, column.MinWidth);
            tableColumn.Width = Math.Max(column.Width, tableColumn.MinimumWidth);
            tableColumn.FillWeight = Math.Max(1, column.Width);
            tableColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // Cells with an editor of their own are edited by it, not by the table.
            tableColumn.ReadOnly = !column.Editable || column.ColumnEdit != null;
            tableColumn.DefaultCellStyle.Alignment = column.AppearanceCell.TextOptions.HAlignment switch
            {
                HorzAlignment.Center => DataGridViewContentAlignment.MiddleCenter,
                HorzAlignment.Far => DataGridViewContentAlignment.MiddleRight,
                _ => DataGridViewContentAlignment.MiddleLeft,
            };
            AppearanceObject header = column.AppearanceHeader;
            if (!header.BackColor.IsEmpty) tableColumn.HeaderCell.Style.BackColor = header.BackColor;
            if (!header.ForeColor.IsEmpty) tableColumn.HeaderCell.Style.ForeColor = header.ForeColor;
            if (header.Font != null) tableColumn.HeaderCell.Style.Font = header.Font;
            if (column.SortOrder != ColumnSortOrder.None)
                tableColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            return tableColumn;
        }

        /// <summary>Carries the option holders over to the table.</summary>
        private void ApplyOptions()
        {
            if (_table == null) return;
            _table.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            // Header colours of the columns' AppearanceHeader are drawn instead of the system look.
            _table.EnableHeadersVisualStyles = false;
            _table.RowHeadersVisible = OptionsView.ShowIndicator;
            _table.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            _table.MultiSelect = OptionsSelection.MultiSelect;
            // CheckBoxRowSelect gets plain full-row selection here with no check box column,
            // whereas DevExpress adds a column of check boxes for selecting rows.
            _table.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                ? DataGridViewSelectionMode.CellSelect
                : DataGridViewSelectionMode.FullRowSelect;
            _table.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            bool horizontal = OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            bool vertical = OptionsView.ShowVerticalLines != DefaultBoolean.False;
            _table.CellBorderStyle = horizontal && vertical ? DataGridViewCellBorderStyle.Single
                : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                : vertical ? DataGridViewCellBorderStyle.SingleVertical
                : DataGridViewCellBorderStyle.None;
            // Only FocusedRow colours reach the table. HideSelectionRow triggers a redraw when it
            // changes but is never applied, while DevExpress uses it for the focused row when the
            // grid does not have the focus.
            AppearanceObject focused = Appearance.FocusedRow;
            if (!focused.BackColor.IsEmpty) _table.DefaultCellStyle.SelectionBackColor = focused.BackColor;
            if (!focused.ForeColor.IsEmpty) _table.DefaultCellStyle.SelectionForeColor = focused.ForeColor;
            InvalidateDisplay();
        }

        internal void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            GridColumn column = (GridColumn)_table.Columns[e.ColumnIndex].Tag;
            object value = GetRowCellValue(e.RowIndex, column);
            if (_table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                value = value is bool b ? b : value != null && value != DBNull.Value && Convert.ToBoolean(value);
            e.Value = value;
        }

        internal void OnCellValuePushed(DataGridViewCellValueEventArgs e)
        {
            GridColumn column = (GridColumn)_table.Columns[e.ColumnIndex].Tag;
            SetRowCellValue(e.RowIndex, column, e.Value);
        }

        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn column = (GridColumn)_table.Columns[e.ColumnIndex].Tag;
            object value = GetRowCellValue(e.RowIndex, column);
            if (!(_table.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
            {
                e.Value = column.GetDisplayText(value);
                e.FormattingApplied = true;
            }
            AppearanceObject appearance = new AppearanceObject();
            CopyAppearance(column.AppearanceCell, appearance);
            if (OptionsView.EnableAppearanceEvenRow && e.RowIndex % 2 == 1) CopyAppearance(Appearance.EvenRow, appearance);
            // A colour editor's cell shows the colour itself.
            if (column.ColumnEdit is RepositoryItemColorEdit && value is Color color && !color.IsEmpty) appearance.BackColor = color;
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, column, appearance));
            // Colours a handler gave the cell also show while its row is focused.
            if (!appearance.BackColor.IsEmpty) e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = appearance.ForeColor;
            if (appearance.Font != null) e.CellStyle.Font = appearance.Font;
        }

        /// <summary>Copies the colours and font that are set (a Use option on, or a colour given) onto target.</summary>
        internal static void CopyAppearance(AppearanceObject source, AppearanceObject target)
        {
            if (!source.BackColor.IsEmpty) target.BackColor = source.BackColor;
            if (!source.ForeColor.IsEmpty) target.ForeColor = source.ForeColor;
            if (!source.BorderColor.IsEmpty) target.BorderColor = source.BorderColor;
            if (source.Font != null) target.Font = source.Font;
            if (source.TextOptions.HAlignment != HorzAlignment.Default) target.TextOptions.HAlignment = source.TextOptions.HAlignment;
        }

        internal void OnCurrentCellChanged()
        {
            if (_syncing) return;
            if (_editor != null && (_table.CurrentCell == null || _table.CurrentCell.RowIndex != _editorRow || _table.Columns[_table.CurrentCell.ColumnIndex].Tag != _editorColumn))
                CloseEditor(true);
            SetFocusedRowFromDisplay(_table.CurrentCell?.RowIndex ?? InvalidRowHandle);
        }

        /// <summary>A click on a cell with its own editor opens the editor there; a check box toggles at once.</summary>
        internal void OnCellClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn column = (GridColumn)_table.Columns[e.ColumnIndex].Tag;
            if (column.ColumnEdit == null || !column.Editable) return;
            ShowEditor(e.RowIndex, column, e.ColumnIndex);
            if (_editor is CheckEdit check)
            {
                check.Checked = !check.Checked;
                PostEditor();
            }
        }

        internal void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            GridColumn clicked = (GridColumn)_table.Columns[e.ColumnIndex].Tag;
            if (clicked.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            ColumnSortOrder order = clicked.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            // Every header click sorts by the clicked column alone, flipping its direction, and
            // held Shift or Ctrl keys are ignored. In DevExpress, a Shift click adds the column to
            // the existing sort and a Ctrl click clears its sorting.
            BeginSort();
            foreach (GridColumn column in Columns)
            {
                if (column != clicked) column.SortIndex = -1;
            }
            clicked.SortIndex = 0;
            clicked.SortOrder = order;
            EndSort();
            foreach (DataGridViewColumn tableColumn in _table.Columns)
            {
                GridColumn column = (GridColumn)tableColumn.Tag;
                tableColumn.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                    : column.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            }
        }

        internal void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            if (_syncing || OptionsView.ColumnAutoWidth) return;
            GridColumn column = (GridColumn)e.Column.Tag;
            _syncing = true;
            try { column.Width = e.Column.Width; } finally { _syncing = false; }
        }

        internal void OnMouse(MouseEventArgs e, bool down, bool up)
        {
            if (down) { _mouseDown = e.Location; return; }
            if (up) { IsDraggingState = false; return; }
            Size drag = SystemInformation.DragSize;
            if (e.Button != MouseButtons.None && (Math.Abs(e.X - _mouseDown.X) > drag.Width || Math.Abs(e.Y - _mouseDown.Y) > drag.Height))
                IsDraggingState = true;
        }

        /// <summary>Opens an editor built from the column's repository item over the cell.</summary>
        private void ShowEditor(int rowHandle, GridColumn column, int columnIndex)
        {
            if (_editor != null && _editorRow == rowHandle && _editorColumn == column) return;
            CloseEditor(true);
            FocusedRowHandle = rowHandle;
            BaseEdit editor = column.ColumnEdit.CreateEditor();
            editor.LoadValue(GetRowCellValue(rowHandle, column));
            editor.Bounds = _table.GetCellDisplayRectangle(columnIndex, rowHandle, false);
            _editor = editor;
            _editorRow = rowHandle;
            _editorColumn = column;
            editor.Validated += (s, e) => { if (_editor == editor) CloseEditor(true); };
            _table.Controls.Add(editor);
            editor.Focus();
        }

        /// <summary>
        /// Closes the in-place editor, first writing its value into the cell when post is set and it
        /// validates; a rejected value is dropped and the editor goes back to the cell's value, so the
        /// validation its leaving raises does not warn again.
        /// </summary>
        private void CloseEditor(bool post)
        {
            BaseEdit editor = _editor;
            if (editor == null) return;
            if (post && !PostEditor()) editor.LoadValue(GetRowCellValue(_editorRow, _editorColumn));
            _editor = null;
            _editorColumn = null;
            _editorRow = InvalidRowHandle;
            if (_table.Controls.Contains(editor)) _table.Controls.Remove(editor);
            editor.Dispose();
            _table.InvalidateRow(Math.Max(0, Math.Min(FocusedRowHandle, _table.RowCount - 1)));
        }

        internal void OnScroll() => CloseEditor(true);

        /// <summary>The DataGridView drawing the view.</summary>
        private protected sealed class GridTable : DataGridView
        {
            private readonly GridView _view;

            public GridTable(GridView view)
            {
                _view = view;
                VirtualMode = true;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToOrderColumns = false;
                AutoGenerateColumns = false;
                BackgroundColor = SystemColors.Window;
                BorderStyle = BorderStyle.None;
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                DoubleBuffered = true;
            }

            protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) { base.OnCellValueNeeded(e); _view.OnCellValueNeeded(e); }
            protected override void OnCellValuePushed(DataGridViewCellValueEventArgs e) { base.OnCellValuePushed(e); _view.OnCellValuePushed(e); }
            protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) { base.OnCellFormatting(e); _view.OnCellFormatting(e); }
            protected override void OnCurrentCellChanged(EventArgs e) { base.OnCurrentCellChanged(e); _view.OnCurrentCellChanged(); }
            protected override void OnCellClick(DataGridViewCellEventArgs e) { base.OnCellClick(e); _view.OnCellClick(e); }
            protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e) { base.OnColumnHeaderMouseClick(e); _view.OnColumnHeaderMouseClick(e); }
            protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e) { base.OnColumnWidthChanged(e); _view.OnColumnWidthChanged(e); }
            protected override void OnScroll(ScrollEventArgs e) { base.OnScroll(e); _view.OnScroll(); }
            protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); _view.OnMouse(e, true, false); }
            protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); _view.OnMouse(e, false, true); }
            protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); _view.OnMouse(e, false, false); }
        }
    }
}
