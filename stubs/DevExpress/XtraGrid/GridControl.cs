// Stands in for the DevExpress GridControl, its ViewRepositoryCollection and the ColumnSortMode
// enumeration: a control bound to a data source (DataTable, BindingList<T>, any list, or a row
// type at design time) that shows it through its MainView (a table, banded table or card view)
// and raises DoubleClick with DXMouseEventArgs and the drag-and-drop events of its surface.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>Whether a column sorts by its values or by their shown text.</summary>
    public enum ColumnSortMode { Default, Value, DisplayText }

    /// <summary>A data grid: binds to DataSource and shows it through MainView.</summary>
    public class GridControl : EditorContainer
    {
        private object _dataSource;
        private BaseView _mainView;
        private Control _display;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            Data.Changed += (s, e) => _mainView?.OnDataSourceChanged();
        }

        internal GridDataSource Data { get; } = new GridDataSource();

        /// <summary>The rows shown: a DataTable, an IList such as BindingList&lt;T&gt;, or a row type (no rows).</summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                Data.SetSource(value);
            }
        }

        /// <summary>The view that shows the data.</summary>
        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (_mainView == value) return;
                _mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.GridControl = this;
                }
                ShowDisplay(value?.DisplayControl);
                value?.OnDataSourceChanged();
            }
        }

        /// <summary>Every view created for this grid.</summary>
        public ViewRepositoryCollection ViewCollection { get; }

        public bool UseDisabledStatePainter { get; set; } = true;

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            set
            {
                base.AllowDrop = value;
                if (_display != null) _display.AllowDrop = value;
            }
        }

        public override void EndInit() => _mainView?.OnDataSourceChanged();

        /// <summary>Places a view's drawing control inside the grid, passing its mouse and drag events on as the grid's.</summary>
        private void ShowDisplay(Control display)
        {
            if (_display == display) return;
            if (_display != null)
            {
                Controls.Remove(_display);
                _display.MouseDoubleClick -= OnDisplayDoubleClick;
                _display.DragEnter -= OnDisplayDragEnter;
                _display.DragOver -= OnDisplayDragOver;
                _display.DragDrop -= OnDisplayDragDrop;
                _display.DragLeave -= OnDisplayDragLeave;
            }
            _display = display;
            if (display == null) return;
            display.Dock = DockStyle.Fill;
            display.AllowDrop = AllowDrop;
            display.MouseDoubleClick += OnDisplayDoubleClick;
            display.DragEnter += OnDisplayDragEnter;
            display.DragOver += OnDisplayDragOver;
            display.DragDrop += OnDisplayDragDrop;
            display.DragLeave += OnDisplayDragLeave;
            Controls.Add(display);
        }

        private void OnDisplayDoubleClick(object sender, MouseEventArgs e)
        {
            // The location is given in the grid's own coordinates, as CalcHitInfo expects.
            Point location = PointToClient(((Control)sender).PointToScreen(e.Location));
            DXMouseEventArgs args = new DXMouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta);
            _mainView?.RaiseDoubleClick(args);
            OnDoubleClick(args);
        }

        private void OnDisplayDragEnter(object sender, DragEventArgs e) => OnDragEnter(e);

        private void OnDisplayDragOver(object sender, DragEventArgs e) => OnDragOver(e);

        private void OnDisplayDragDrop(object sender, DragEventArgs e) => OnDragDrop(e);

        private void OnDisplayDragLeave(object sender, EventArgs e) => OnDragLeave(e);
    }

    /// <summary>The views a GridControl owns.</summary>
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        private readonly GridControl _owner;

        internal ViewRepositoryCollection(GridControl owner) { _owner = owner; }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                if (!Contains(view)) Add(view);
            }
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            item.GridControl = _owner;
        }
    }
}
