// Stands in for the DevExpress column collections GridColumnCollection,
// GridColumnReadOnlyCollection, GridColumnSortInfo and GridColumnSortInfoCollection: a view's
// columns (found by index or field name) and the sort state a view reports and takes back.
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The columns of a view; adding or removing one updates the view.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView _view;

        internal GridColumnCollection(ColumnView view) { _view = view; }

        /// <summary>The column showing the given field, or null.</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn column in this)
            {
                if (column.FieldName == fieldName) return column;
            }
            return null;
        }

        public new GridColumn Add(GridColumn column)
        {
            base.Add(column);
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            _view.BeginUpdateColumns();
            foreach (GridColumn column in columns) base.Add(column);
            _view.EndUpdateColumns();
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = _view;
            _view.OnColumnChanged(item, true);
        }

        protected override void RemoveItem(int index)
        {
            GridColumn column = this[index];
            base.RemoveItem(index);
            column.View = null;
            _view.OnColumnChanged(column, true);
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this) column.View = null;
            base.ClearItems();
            _view.OnColumnChanged(null, true);
        }
    }

    /// <summary>A list of columns the caller may read but not change (such as a view's sorting columns).</summary>
    public class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        internal GridColumnReadOnlyCollection(IList<GridColumn> columns) : base(columns) { }
    }

    /// <summary>One sorting column (its SortIndex and SortOrder say how it sorts).</summary>
    public class GridColumnSortInfo
    {
        internal GridColumnSortInfo(GridColumn column)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }

    /// <summary>A view's sorting columns in sort rank order.</summary>
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
    }
}
