// Stands in for the DevExpress grid view bases BaseView and ColumnView and for ViewFilter and
// ViewColumnFilterInfo: a view turns its GridControl's data source into rows (filtered and sorted
// by its columns), addresses them by row handle (the position in that order), keeps the focused
// row, and shows them in a control it places inside the GridControl.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A way of showing a GridControl's data (table, banded table or cards).</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        private int _dataUpdateDepth;

        public string Name { get; set; } = "";

        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;

        /// <summary>The grid showing this view.</summary>
        public GridControl GridControl
        {
            get => _gridControl;
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                OnGridControlChanged();
            }
        }

        /// <summary>Raised (sender: the view, e: DXMouseEventArgs) when the user double-clicks the view.</summary>
        public event EventHandler DoubleClick;

        /// <summary>Number of rows the view shows.</summary>
        public abstract int RowCount { get; }

        public virtual void BeginInit() { }

        public virtual void EndInit() => RefreshData();

        /// <summary>Holds redrawing until EndDataUpdate, for changes made to many rows.</summary>
        public void BeginDataUpdate() => _dataUpdateDepth++;

        public void EndDataUpdate()
        {
            if (_dataUpdateDepth > 0 && --_dataUpdateDepth == 0) RefreshData();
        }

        internal bool IsUpdatingData => _dataUpdateDepth > 0;

        public virtual void BeginSort() => BeginDataUpdate();

        public virtual void EndSort() => EndDataUpdate();

        /// <summary>Writes the value of the open in-place editor into the row; false when none is open.</summary>
        public virtual bool PostEditor() => false;

        /// <summary>
        /// Applies a saved layout: each element with a Name attribute that names a column may set
        /// its Visible, VisibleIndex, Width, SortIndex and SortOrder. A missing or unreadable file
        /// leaves the view as it is.
        /// </summary>
        public void RestoreLayoutFromXml(string xmlFile)
        {
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(xmlFile);
            }
            catch (Exception ex) when (ex is IOException || ex is XmlException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                return;
            }
            BeginDataUpdate();
            try
            {
                ApplyLayout(document);
            }
            finally
            {
                EndDataUpdate();
            }
        }

        internal virtual void ApplyLayout(XmlDocument document) { }

        /// <summary>The control this view draws into (placed by the GridControl).</summary>
        internal abstract Control DisplayControl { get; }

        /// <summary>Re-reads the rows from the data source and redraws.</summary>
        internal abstract void RefreshData();

        internal virtual void OnGridControlChanged() => RefreshData();

        internal virtual void OnDataSourceChanged() => RefreshData();

        internal void RaiseDoubleClick(DXMouseEventArgs e) => DoubleClick?.Invoke(this, e);
    }

    /// <summary>A view with columns: rows come from the data source, filtered and sorted by the columns.</summary>
    public abstract class ColumnView : BaseView
    {
        /// <summary>Row handle of "no row".</summary>
        internal const int InvalidRowHandle = int.MinValue;

        private int[] _rows = new int[0];
        private int _focusedRowHandle = InvalidRowHandle;
        private int _columnUpdateDepth;
        private bool _activeFilterEnabled = true;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        public override int RowCount => _rows.Length;

        /// <summary>Whether the columns' filters hide rows.</summary>
        public bool ActiveFilterEnabled { get => _activeFilterEnabled; set { _activeFilterEnabled = value; OnFilterChanged(); } }

        /// <summary>The columns' filters.</summary>
        public ViewFilter ActiveFilter
        {
            get
            {
                ViewFilter filter = new ViewFilter();
                foreach (GridColumn column in Columns)
                {
                    if (!column.FilterInfo.IsEmpty) filter.Add(new ViewColumnFilterInfo(column, column.FilterInfo));
                }
                return filter;
            }
        }

        /// <summary>The sorting columns in rank order.</summary>
        public GridColumnSortInfoCollection SortInfo
        {
            get
            {
                GridColumnSortInfoCollection sortInfo = new GridColumnSortInfoCollection();
                foreach (GridColumn column in SortingColumns()) sortInfo.Add(new GridColumnSortInfo(column));
                return sortInfo;
            }
        }

        public GridColumnReadOnlyCollection SortedColumns => new GridColumnReadOnlyCollection(SortingColumns());

        /// <summary>The focused row's handle; setting it moves the focus (and the selection) there.</summary>
        public int FocusedRowHandle
        {
            get => _focusedRowHandle;
            set
            {
                int handle = _rows.Length == 0 ? InvalidRowHandle : Math.Max(0, Math.Min(value, _rows.Length - 1));
                if (handle == _focusedRowHandle) return;
                _focusedRowHandle = handle;
                OnFocusedRowChanged();
            }
        }

        internal GridDataSource Data => GridControl?.Data;

        /// <summary>Takes the focus the user moved in the view's control, without moving it back there.</summary>
        internal void SetFocusedRowFromDisplay(int rowHandle) => _focusedRowHandle = rowHandle >= 0 && rowHandle < _rows.Length ? rowHandle : InvalidRowHandle;

        /// <summary>The data source index of the row with the handle, or -1.</summary>
        internal int GetDataSourceRowIndex(int rowHandle) => rowHandle >= 0 && rowHandle < _rows.Length ? _rows[rowHandle] : -1;

        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(_focusedRowHandle);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            int index = GetDataSourceRowIndex(rowHandle);
            return index < 0 || Data == null ? null : Data.GetValue(index, fieldName);
        }

        internal object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column.FieldName);

        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(_focusedRowHandle, fieldName);

        /// <summary>Writes a cell through to the data source.</summary>
        internal void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            int index = GetDataSourceRowIndex(rowHandle);
            if (index >= 0) Data?.SetValue(index, column.FieldName, value);
        }

        /// <summary>Handles of the selected rows; the focused row when nothing else is selected.</summary>
        public virtual int[] GetSelectedRows() => _focusedRowHandle >= 0 ? new[] { _focusedRowHandle } : new int[0];

        /// <summary>The text a cell shows.</summary>
        internal string GetDisplayText(int rowHandle, GridColumn column) => column.GetDisplayText(GetRowCellValue(rowHandle, column));

        /// <summary>The shown columns in display order.</summary>
        internal virtual List<GridColumn> VisibleColumns()
        {
            List<GridColumn> columns = Columns.Where(c => c.Visible).ToList();
            // A stable sort: equal positions keep the order in which the columns were added.
            return columns.Select((c, i) => (c, i)).OrderBy(p => p.c.OrderIndex).ThenBy(p => p.i).Select(p => p.c).ToList();
        }

        internal int NextVisibleIndex() => Columns.Where(c => c.Visible).Select(c => c.OrderIndex + 1).DefaultIfEmpty(0).Max();

        internal int NextSortIndex() => SortingColumns().Count;

        private List<GridColumn> SortingColumns() => Columns.Where(c => c.SortIndex >= 0).OrderBy(c => c.SortIndex).ToList();

        internal void BeginUpdateColumns() => _columnUpdateDepth++;

        internal void EndUpdateColumns()
        {
            if (--_columnUpdateDepth == 0) OnColumnsChanged();
        }

        internal void OnColumnChanged(GridColumn column, bool structure)
        {
            if (_columnUpdateDepth > 0) return;
            if (structure) OnColumnsChanged();
            else InvalidateDisplay();
        }

        internal void OnSortChanged()
        {
            if (!IsUpdatingData) RefreshData();
        }

        internal void OnFilterChanged()
        {
            if (!IsUpdatingData) RefreshData();
        }

        /// <summary>Rebuilds the row order from the data source: filtered, then sorted by the sorting columns.</summary>
        internal void BuildRows()
        {
            GridDataSource data = Data;
            int count = data?.Count ?? 0;
            IEnumerable<int> rows = Enumerable.Range(0, count);
            if (_activeFilterEnabled)
            {
                foreach (GridColumn column in Columns.Where(c => !c.FilterInfo.IsEmpty).ToList())
                {
                    string text = column.FilterInfo.DisplayText;
                    rows = rows.Where(i => column.GetDisplayText(data.GetValue(i, column.FieldName)) == text).ToList();
                }
            }
            List<GridColumn> sorting = SortingColumns();
            if (sorting.Count > 0)
            {
                List<int> list = rows.ToList();
                // List.Sort is not stable, so ties fall back to the data source order.
                list.Sort((a, b) =>
                {
                    foreach (GridColumn column in sorting)
                    {
                        int result = CompareCells(data, a, b, column);
                        if (result != 0) return column.SortOrder == ColumnSortOrder.Descending ? -result : result;
                    }
                    return a.CompareTo(b);
                });
                rows = list;
            }
            int focusedIndex = GetFocusedDataSourceRowIndex();
            _rows = rows.ToArray();
            // The focus stays on the same data row where it can, else on the same position.
            int handle = focusedIndex >= 0 ? Array.IndexOf(_rows, focusedIndex) : -1;
            if (handle < 0) handle = _focusedRowHandle >= 0 ? Math.Min(_focusedRowHandle, _rows.Length - 1) : 0;
            _focusedRowHandle = _rows.Length == 0 ? InvalidRowHandle : Math.Max(0, handle);
        }

        private static int CompareCells(GridDataSource data, int a, int b, GridColumn column)
        {
            object x = data.GetValue(a, column.FieldName);
            object y = data.GetValue(b, column.FieldName);
            if (column.SortMode == ColumnSortMode.DisplayText)
                return string.Compare(column.GetDisplayText(x), column.GetDisplayText(y), StringComparison.CurrentCulture);
            bool xNull = x == null || x == DBNull.Value, yNull = y == null || y == DBNull.Value;
            if (xNull || yNull) return xNull == yNull ? 0 : xNull ? -1 : 1;
            if (x.GetType() == y.GetType() && x is IComparable comparable) return comparable.CompareTo(y);
            return Comparer.Default.Compare(x.ToString(), y.ToString());
        }

        internal override void ApplyLayout(XmlDocument document)
        {
            foreach (XmlElement element in document.GetElementsByTagName("*").OfType<XmlElement>())
            {
                GridColumn column = Columns.FirstOrDefault(c => c.Name.Length > 0 && c.Name == element.GetAttribute("Name"));
                if (column == null) continue;
                if (bool.TryParse(element.GetAttribute("Visible"), out bool visible)) column.Visible = visible;
                if (int.TryParse(element.GetAttribute("VisibleIndex"), out int visibleIndex)) column.VisibleIndex = visibleIndex;
                if (int.TryParse(element.GetAttribute("Width"), out int width)) column.Width = width;
                if (int.TryParse(element.GetAttribute("SortIndex"), out int sortIndex)) column.SortIndex = sortIndex;
                if (Enum.TryParse(element.GetAttribute("SortOrder"), out ColumnSortOrder sortOrder)) column.SortOrder = sortOrder;
            }
        }

        /// <summary>Called when columns were added, removed, shown, hidden or re-bound.</summary>
        internal abstract void OnColumnsChanged();

        /// <summary>Redraws without re-reading the rows.</summary>
        internal abstract void InvalidateDisplay();

        internal virtual void OnFocusedRowChanged() => InvalidateDisplay();

        internal virtual void BestFitColumn(GridColumn column) { }
    }

    /// <summary>A view's column filters.</summary>
    public class ViewFilter : IEnumerable
    {
        private readonly List<ViewColumnFilterInfo> _filters = new List<ViewColumnFilterInfo>();

        internal void Add(ViewColumnFilterInfo filter) => _filters.Add(filter);

        public IEnumerator GetEnumerator() => _filters.GetEnumerator();
    }

    /// <summary>One column's filter.</summary>
    public class ViewColumnFilterInfo
    {
        internal ViewColumnFilterInfo(GridColumn column, ColumnFilterInfo filter)
        {
            Column = column;
            Filter = filter;
        }

        public GridColumn Column { get; }
        public ColumnFilterInfo Filter { get; }
    }
}
