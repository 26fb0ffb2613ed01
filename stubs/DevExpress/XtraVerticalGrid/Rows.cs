// Stands in for the DevExpress vertical grid rows (DevExpress.XtraVerticalGrid.Rows): BaseRow,
// CategoryRow, MultiEditorRow with its MultiEditorRowProperties cells, and the row collections.
// Rows are plain objects; the VGridControl they are added to shows them and lays them out again
// whenever a row, cell value or collection changes.
using System.Collections.ObjectModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    /// <summary>A row of a vertical grid: name, height, visibility and child rows.</summary>
    public class BaseRow : IDisposable
    {
        private bool _visible = true;
        private bool _expanded = true;
        private int _height = -1;

        public BaseRow()
        {
            ChildRows = new VGridRows(null, this);
        }

        public string Name { get; set; } = "";
        public BaseRow ParentRow { get; internal set; }
        public VGridRows ChildRows { get; }

        public int Height { get => _height; set { _height = value; OnRowChanged(); } }
        public bool Visible { get => _visible; set { _visible = value; OnRowChanged(); } }
        public bool Expanded { get => _expanded; set { _expanded = value; OnRowChanged(); } }

        /// <summary>The grid the row (or its top ancestor) is shown in, or null.</summary>
        public VGridControl Grid => ParentRow?.Grid ?? OwnerGrid;

        internal VGridControl OwnerGrid { get; set; }

        /// <summary>The caption shown in the row header.</summary>
        internal virtual string HeaderText => "";

        internal void OnRowChanged() => Grid?.RowsChanged();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) return;
            foreach (BaseRow child in ChildRows) child.Dispose();
        }
    }

    /// <summary>A row that groups child rows under a caption and can be collapsed.</summary>
    public class CategoryRow : BaseRow
    {
        public CategoryRow() { }

        public CategoryRow(string caption) { Caption = caption; }

        public string Caption { get; set; } = "";

        internal override string HeaderText => Caption;
    }

    /// <summary>A row showing several cells side by side (a value and its unit, for example).</summary>
    public class MultiEditorRow : BaseRow
    {
        public MultiEditorRow()
        {
            PropertiesCollection = new MultiEditorRowPropertiesCollection(this);
        }

        public MultiEditorRowPropertiesCollection PropertiesCollection { get; }

        internal override string HeaderText
            => string.Join(" ", PropertiesCollection.Where(p => !string.IsNullOrEmpty(p.Caption)).Select(p => p.Caption));
    }

    /// <summary>Settings and value of one cell of a row: its editor (RowEdit), value and widths.</summary>
    public class RowProperties
    {
        private object _value;
        private RepositoryItem _rowEdit;
        private bool _allowEdit = true;
        private string _caption = "";

        public BaseRow Row { get; internal set; }
        public string Name { get; set; } = "";
        public string Caption { get => _caption; set { _caption = value; Row?.OnRowChanged(); } }
        public bool AllowEdit { get => _allowEdit; set { _allowEdit = value; Row?.OnRowChanged(); } }
        public bool ReadOnly { get; set; }
        public RepositoryItem RowEdit { get => _rowEdit; set { _rowEdit = value; Row?.OnRowChanged(); } }

        /// <summary>The cell's value; setting it shows it in the cell's editor.</summary>
        public object Value
        {
            get => _value;
            set { _value = value; Row?.Grid?.CellValueSet(this); }
        }

        /// <summary>Stores a value coming from the cell's own editor.</summary>
        internal void SetValueFromEditor(object value) => _value = value;
    }

    /// <summary>One cell of a MultiEditorRow; CellWidth sets its share of the value area.</summary>
    public class MultiEditorRowProperties : RowProperties
    {
        public int CellWidth { get; set; } = 100;
        public int Width { get; set; } = 100;
    }

    /// <summary>The cells of a MultiEditorRow.</summary>
    public class MultiEditorRowPropertiesCollection : Collection<MultiEditorRowProperties>
    {
        private readonly MultiEditorRow _row;

        internal MultiEditorRowPropertiesCollection(MultiEditorRow row) { _row = row; }

        public new int Add(MultiEditorRowProperties properties)
        {
            base.Add(properties);
            return Count - 1;
        }

        protected override void InsertItem(int index, MultiEditorRowProperties item)
        {
            item.Row = _row;
            base.InsertItem(index, item);
            _row.OnRowChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _row.OnRowChanged();
        }
    }

    /// <summary>The top rows of a grid or the child rows of a row.</summary>
    public class VGridRows : Collection<BaseRow>
    {
        private readonly VGridControl _grid;
        private readonly BaseRow _parent;

        internal VGridRows(VGridControl grid, BaseRow parent)
        {
            _grid = grid;
            _parent = parent;
        }

        private VGridControl Grid => _grid ?? _parent?.Grid;

        public new int Add(BaseRow row)
        {
            base.Add(row);
            return Count - 1;
        }

        public void AddRange(BaseRow[] rows)
        {
            foreach (BaseRow row in rows) Add(row);
        }

        protected override void InsertItem(int index, BaseRow item)
        {
            item.ParentRow = _parent;
            item.OwnerGrid = _grid;
            base.InsertItem(index, item);
            Grid?.RowsChanged();
        }

        protected override void RemoveItem(int index)
        {
            BaseRow row = this[index];
            base.RemoveItem(index);
            Detach(row);
            Grid?.RowsChanged();
        }

        protected override void ClearItems()
        {
            var rows = this.ToList();
            base.ClearItems();
            foreach (BaseRow row in rows) Detach(row);
            Grid?.RowsChanged();
        }

        private void Detach(BaseRow row)
        {
            row.ParentRow = null;
            row.OwnerGrid = null;
        }
    }
}
