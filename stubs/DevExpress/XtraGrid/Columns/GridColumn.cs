// Stands in for the DevExpress grid column types GridColumn, LayoutViewColumn, ColumnFilterInfo and
// ColumnSortOrder, and for the column option holders OptionsColumn, OptionsColumnFilter and
// OptionsColumnEditForm: a column names a field of the data source, how it is shown, edited,
// sorted and filtered, and tells its view when any of that changes.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Direction in which a column sorts its view's rows.</summary>
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>One column of a grid view: the field it shows and how.</summary>
    public class GridColumn : Component
    {
        private string _fieldName = "";
        private string _caption = "";
        private bool _visible;
        private int _visibleIndex = -1;
        private int _width = 75;
        private RepositoryItem _columnEdit;
        private int _sortIndex = -1;
        private ColumnSortOrder _sortOrder = ColumnSortOrder.None;
        private ColumnFilterInfo _filterInfo = ColumnFilterInfo.Empty;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(this);
            AppearanceCell.Changed += (s, e) => Changed(true);
            AppearanceHeader.Changed += (s, e) => Changed(true);
        }

        /// <summary>The view whose Columns hold this column, or null.</summary>
        internal ColumnView View { get; set; }

        public string Name { get; set; } = "";

        /// <summary>The data source field shown; a dotted path ("MeasurementInfo.Title") reads a nested property.</summary>
        public string FieldName { get => _fieldName; set { _fieldName = value ?? ""; Changed(true); } }

        /// <summary>The header text; the field name when empty.</summary>
        public string Caption { get => _caption; set { _caption = value ?? ""; Changed(false); } }

        public string CustomizationCaption { get; set; } = "";

        /// <summary>The header text shown.</summary>
        internal string DisplayCaption => _caption.Length > 0 ? _caption : _fieldName;

        /// <summary>Whether the view shows the column; showing a column with no place puts it last.</summary>
        public virtual bool Visible
        {
            get => _visible;
            set
            {
                if (_visible == value) return;
                _visible = value;
                if (value && _visibleIndex < 0) _visibleIndex = View?.NextVisibleIndex() ?? 0;
                Changed(true);
            }
        }

        /// <summary>Position among the shown columns, -1 while hidden; setting 0 or more shows the column.</summary>
        public int VisibleIndex
        {
            get => _visible ? _visibleIndex : -1;
            set
            {
                _visibleIndex = value;
                _visible = value >= 0;
                Changed(true);
            }
        }

        /// <summary>Position kept for ordering while the column is hidden.</summary>
        internal int OrderIndex => _visibleIndex;

        public int Width { get => _width; set { _width = value; Changed(false); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }

        /// <summary>The editor kind used to show and edit the column's cells; null for plain text.</summary>
        public RepositoryItem ColumnEdit { get => _columnEdit; set { _columnEdit = value; Changed(true); } }

        /// <summary>How values are turned into cell text when no ColumnEdit formats them.</summary>
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; }
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumnEditForm OptionsEditForm { get; } = new OptionsColumnEditForm();

        /// <summary>Type of an unbound column's values (a column whose field the data source lacks).</summary>
        public Type UnboundDataType { get; set; } = typeof(object);

        /// <summary>Rank of the column among the sorting columns, -1 when it does not sort.</summary>
        public int SortIndex
        {
            get => _sortOrder == ColumnSortOrder.None ? -1 : _sortIndex;
            set
            {
                _sortIndex = value;
                if (value < 0) _sortOrder = ColumnSortOrder.None;
                else if (_sortOrder == ColumnSortOrder.None) _sortOrder = ColumnSortOrder.Ascending;
                View?.OnSortChanged();
            }
        }

        public ColumnSortOrder SortOrder
        {
            get => _sortOrder;
            set
            {
                _sortOrder = value;
                if (value != ColumnSortOrder.None && _sortIndex < 0) _sortIndex = View?.NextSortIndex() ?? 0;
                View?.OnSortChanged();
            }
        }

        /// <summary>Whether sorting compares the values themselves or their shown text.</summary>
        public ColumnSortMode SortMode { get; set; } = ColumnSortMode.Default;

        /// <summary>The column's filter; rows whose value does not match it are hidden.</summary>
        public ColumnFilterInfo FilterInfo
        {
            get => _filterInfo;
            set { _filterInfo = value ?? ColumnFilterInfo.Empty; View?.OnFilterChanged(); }
        }

        /// <summary>The card field showing this column in a LayoutView.</summary>
        internal LayoutViewField Field { get; set; }

        /// <summary>Sizes the column to fit its header and cell texts.</summary>
        public void BestFit() => View?.BestFitColumn(this);

        /// <summary>Whether the user may edit the cells.</summary>
        internal bool Editable => OptionsColumn.AllowEdit && !OptionsColumn.ReadOnly && (_columnEdit == null || !_columnEdit.ReadOnly);

        /// <summary>The text a cell of this column shows for a value.</summary>
        internal string GetDisplayText(object value)
        {
            if (_columnEdit != null) return _columnEdit.GetDisplayText(value);
            if (value == null || value == DBNull.Value) return "";
            return DisplayFormat.FormatType == FormatType.None ? Convert.ToString(value) : DisplayFormat.GetDisplayText(value);
        }

        internal void Changed(bool structure) => View?.OnColumnChanged(this, structure);

        public override string ToString() => DisplayCaption;
    }

    /// <summary>A column of a LayoutView (card view), shown by its LayoutViewField inside each card.</summary>
    public class LayoutViewColumn : GridColumn
    {
        public LayoutViewColumn()
        {
            // A card view shows every column that has a field on the template card.
            VisibleIndex = 0;
        }

        /// <summary>The field of the template card that shows this column.</summary>
        public LayoutViewField LayoutViewField
        {
            get => Field;
            set
            {
                Field = value;
                if (value != null) value.Column = this;
                Changed(true);
            }
        }
    }

    /// <summary>A column's filter: the value its cells must show to keep their row; Empty filters nothing.</summary>
    public class ColumnFilterInfo
    {
        internal static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();

        private ColumnFilterInfo() { }

        internal ColumnFilterInfo(string displayText) { DisplayText = displayText; }

        /// <summary>The shown text a row's cell must have; null for no filter.</summary>
        internal string DisplayText { get; }

        internal bool IsEmpty => DisplayText == null;
    }

    /// <summary>What a column may do: edit, sort, size, move and show its caption.</summary>
    public class OptionsColumn
    {
        private readonly GridColumn _column;
        private bool _allowEdit = true;
        private bool _readOnly;
        private bool _showCaption = true;

        internal OptionsColumn(GridColumn column) { _column = column; }

        public bool AllowEdit { get => _allowEdit; set { _allowEdit = value; _column.Changed(true); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; _column.Changed(true); } }
        public bool ShowCaption { get => _showCaption; set { _showCaption = value; _column.Changed(false); } }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }

    /// <summary>How the user may filter a column.</summary>
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public DefaultBoolean AllowFilterModeChanging { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowInHeaderSearch { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean FilterBySortField { get; set; } = DefaultBoolean.Default;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>Whether a column shows in the grid's edit form.</summary>
    public class OptionsColumnEditForm
    {
        public DefaultBoolean Visible { get; set; } = DefaultBoolean.Default;
    }
}
