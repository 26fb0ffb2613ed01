// Stands in for the DevExpress card view parts LayoutViewCard (the template card and the card a
// hit test finds), LayoutViewField (where a column shows on a card), the option and appearance
// holders of a LayoutView, the CardsAlignment and LayoutViewMode enumerations, the event
// arguments of CustomCardStyle and CustomFieldValueStyle, and the hit-test result types.
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>Where the cards sit when they do not fill the view's width.</summary>
    public enum CardsAlignment { Near, Center, Far }

    /// <summary>How the cards are arranged.</summary>
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }

    /// <summary>A card: the template whose items place the fields, or a shown card found by a hit test.</summary>
    public class LayoutViewCard : LayoutControlGroup
    {
        public GroupElementLocation HeaderButtonsLocation { get; set; } = GroupElementLocation.Default;

        /// <summary>Side of the card on which its caption is drawn.</summary>
        public Locations TextLocation { get; set; } = Locations.Default;
    }

    /// <summary>The place of one column on the template card: its label and value area.</summary>
    public class LayoutViewField : LayoutControlItem
    {
        /// <summary>Width the value area would like to have.</summary>
        public int EditorPreferredWidth { get; set; }

        /// <summary>The column shown in this field.</summary>
        internal GridColumn Column { get; set; }
    }

    /// <summary>Colours of the cards and of the field values.</summary>
    public class LayoutViewAppearances
    {
        internal LayoutViewAppearances(EventHandler changed)
        {
            Card.Changed += changed;
            FieldValue.Changed += changed;
        }

        public AppearanceObject Card { get; } = new AppearanceObject();
        public AppearanceObject FieldValue { get; } = new AppearanceObject();
    }

    /// <summary>Colours used when printing cards.</summary>
    public class LayoutViewPrintAppearances
    {
        public AppearanceObject Card { get; } = new AppearanceObject();
    }

    /// <summary>What the user may change at run time.</summary>
    public class LayoutViewOptionsBehavior
    {
        public bool AllowRuntimeCustomization { get; set; } = true;
        public bool AllowSwitchViewModes { get; set; } = true;
    }

    /// <summary>Buttons of the header panel (not drawn: the panel is not shown).</summary>
    public class LayoutViewOptionsHeaderPanel
    {
        public bool EnableCarouselModeButton { get; set; } = true;
        public bool EnableColumnModeButton { get; set; } = true;
        public bool EnableCustomizeButton { get; set; } = true;
        public bool EnableMultiColumnModeButton { get; set; } = true;
        public bool EnableMultiRowModeButton { get; set; } = true;
        public bool EnablePanButton { get; set; } = true;
        public bool EnableRowModeButton { get; set; } = true;
        public bool EnableSingleModeButton { get; set; } = true;
        public bool ShowCarouselModeButton { get; set; } = true;
        public bool ShowColumnModeButton { get; set; } = true;
        public bool ShowCustomizeButton { get; set; } = true;
        public bool ShowMultiColumnModeButton { get; set; } = true;
        public bool ShowMultiRowModeButton { get; set; } = true;
        public bool ShowPanButton { get; set; } = true;
        public bool ShowRowModeButton { get; set; } = true;
        public bool ShowSingleModeButton { get; set; } = true;
    }

    /// <summary>How the cards are laid out.</summary>
    public class LayoutViewOptionsView
    {
        private readonly Action _changed;
        private CardsAlignment _cardsAlignment = CardsAlignment.Center;
        private LayoutViewMode _viewMode = LayoutViewMode.SingleRecord;

        internal LayoutViewOptionsView(Action changed) { _changed = changed; }

        public CardsAlignment CardsAlignment { get => _cardsAlignment; set { _cardsAlignment = value; _changed(); } }
        public bool ShowHeaderPanel { get; set; } = true;
        public LayoutViewMode ViewMode { get => _viewMode; set { _viewMode = value; _changed(); } }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.Events
{
    public delegate void LayoutViewCardStyleEventHandler(object sender, LayoutViewCardStyleEventArgs e);

    public delegate void LayoutViewFieldValueStyleEventHandler(object sender, LayoutViewFieldValueStyleEventArgs e);

    /// <summary>Lets a handler colour one card (background, border, text).</summary>
    public class LayoutViewCardStyleEventArgs : EventArgs
    {
        internal LayoutViewCardStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    /// <summary>Lets a handler colour one field value of one card (the cell of that row and column).</summary>
    public class LayoutViewFieldValueStyleEventArgs : DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs
    {
        internal LayoutViewFieldValueStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
            : base(rowHandle, column, appearance)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    /// <summary>The part of a card view under a point.</summary>
    public enum LayoutViewHitTest { ViewEmptySpace, Title, CardCaption, CardExpandButton, CardEmptySpace, FieldCaption, FieldValue }

    /// <summary>What CalcHitInfo found under a point: the part, the card's row and the card.</summary>
    public class LayoutViewHitInfo
    {
        internal LayoutViewHitInfo(LayoutViewHitTest hitTest, int rowHandle, LayoutViewCard hitCard)
        {
            HitTest = hitTest;
            RowHandle = rowHandle;
            HitCard = hitCard;
        }

        public LayoutViewHitTest HitTest { get; }
        public int RowHandle { get; }

        /// <summary>The card under the point (its Text is the card's caption), or null.</summary>
        public LayoutViewCard HitCard { get; }
    }
}
