// Stands in for the DevExpress GridView option and appearance holders (GridOptionsBehavior,
// GridOptionsClipboard, GridOptionsCustomization, GridOptionsDragDrop, GridOptionsFilter,
// GridOptionsFind, GridOptionsMenu, GridOptionsPrint, GridOptionsSelection, GridOptionsView,
// GridViewAppearances, GridViewPrintAppearances) and the enumerations DrawFocusRectStyle,
// GridMultiSelectMode and ShowInHeaderSearchResultsMode. Settings that change what the table
// shows tell the view to redraw.
using DevExpress.Export;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How the focused row or cell is outlined.</summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    /// <summary>What the user selects when several may be selected.</summary>
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    /// <summary>Which rows a header search shows.</summary>
    public enum ShowInHeaderSearchResultsMode { Default, FilterActive, NotEmptyFilter }

    /// <summary>A settings holder that tells its view when a setting changed.</summary>
    public abstract class GridOptionsBase
    {
        private readonly Action _changed;

        private protected GridOptionsBase(Action changed) { _changed = changed; }

        private protected void Set<T>(ref T field, T value)
        {
            field = value;
            _changed?.Invoke();
        }
    }

    /// <summary>Whether rows may be added and deleted and how groups behave.</summary>
    public class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowFixedGroups { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowPartialGroups { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>What Ctrl+C copies from the grid.</summary>
    public class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowCsvFormat { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowExcelFormat { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowHtmlFormat { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowRtfFormat { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowTxtFormat { get; set; } = DefaultBoolean.Default;
        public ClipboardMode ClipboardMode { get; set; } = ClipboardMode.Default;
        public DefaultBoolean CopyColumnHeaders { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>What the user may change about the columns.</summary>
    public class GridOptionsCustomization : GridOptionsBase
    {
        private bool _allowColumnResizing = true;

        internal GridOptionsCustomization(Action changed) : base(changed) { }

        public bool AllowColumnResizing { get => _allowColumnResizing; set => Set(ref _allowColumnResizing, value); }
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public DefaultBoolean AllowMergedGrouping { get; set; } = DefaultBoolean.Default;
        public bool AllowQuickHideColumns { get; set; } = true;
    }

    /// <summary>Whether rows may be dragged to reorder them.</summary>
    public class GridOptionsDragDrop
    {
        public bool AllowDataReordering { get; set; }
        public bool AllowSortedDataDragDrop { get; set; }
    }

    /// <summary>Which filter tools the grid offers.</summary>
    public class GridOptionsFilter
    {
        public DefaultBoolean AllowAutoFilterConditionChange { get; set; } = DefaultBoolean.Default;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public DefaultBoolean FilterEditorAllowCustomExpressions { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowConditionalFilters { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowCustomFunctions { get; set; } = DefaultBoolean.Default;
        public ShowInHeaderSearchResultsMode ShowInHeaderSearchResults { get; set; } = ShowInHeaderSearchResultsMode.Default;
    }

    /// <summary>The find panel's settings.</summary>
    public class GridOptionsFind
    {
        public DefaultBoolean AllowFindInExpandedDetails { get; set; } = DefaultBoolean.Default;
        public bool AllowFindPanel { get; set; } = true;
        public bool AllowMruItems { get; set; } = true;
        public bool ShowClearButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
        public bool ShowSearchNavButtons { get; set; } = true;
    }

    /// <summary>Which context menus the grid offers.</summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowSplitItem { get; set; } = true;
    }

    /// <summary>How the grid prints.</summary>
    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
    }

    /// <summary>Whether and how several rows or cells are selected.</summary>
    public class GridOptionsSelection : GridOptionsBase
    {
        private bool _multiSelect;
        private GridMultiSelectMode _multiSelectMode = GridMultiSelectMode.RowSelect;

        internal GridOptionsSelection(Action changed) : base(changed) { }

        public bool InvertSelection { get; set; }
        public bool MultiSelect { get => _multiSelect; set => Set(ref _multiSelect, value); }
        public GridMultiSelectMode MultiSelectMode { get => _multiSelectMode; set => Set(ref _multiSelectMode, value); }
    }

    /// <summary>What the table shows: headers, indicator column, grid lines, column widths.</summary>
    public class GridOptionsView : GridOptionsBase
    {
        private bool _columnAutoWidth = true;
        private bool _enableAppearanceEvenRow;
        private bool _showColumnHeaders = true;
        private DefaultBoolean _showHorizontalLines = DefaultBoolean.Default;
        private bool _showIndicator = true;
        private DefaultBoolean _showVerticalLines = DefaultBoolean.Default;

        internal GridOptionsView(Action changed) : base(changed) { }

        /// <summary>Columns share the view's width instead of keeping their own widths.</summary>
        public bool ColumnAutoWidth { get => _columnAutoWidth; set => Set(ref _columnAutoWidth, value); }
        public bool EnableAppearanceEvenRow { get => _enableAppearanceEvenRow; set => Set(ref _enableAppearanceEvenRow, value); }
        public bool ShowColumnHeaders { get => _showColumnHeaders; set => Set(ref _showColumnHeaders, value); }
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get => _showHorizontalLines; set => Set(ref _showHorizontalLines, value); }
        /// <summary>The row indicator column at the left.</summary>
        public bool ShowIndicator { get => _showIndicator; set => Set(ref _showIndicator, value); }
        public DefaultBoolean ShowVerticalLines { get => _showVerticalLines; set => Set(ref _showVerticalLines, value); }
    }

    /// <summary>Colours of the table's rows.</summary>
    public class GridViewAppearances
    {
        internal GridViewAppearances(EventHandler changed)
        {
            EvenRow.Changed += changed;
            FocusedRow.Changed += changed;
            HideSelectionRow.Changed += changed;
        }

        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        /// <summary>The focused row while the grid does not have the focus.</summary>
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
    }

    /// <summary>Colours used when printing the table.</summary>
    public class GridViewPrintAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }
}
