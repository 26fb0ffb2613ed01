// Stands in for the DevExpress.Utils enumerations the program names (DefaultBoolean, HorzAlignment,
// FormatType, GroupElementLocation, GroupStyle, Locations, ToolTipAnchor) and for
// DevExpress.Export.ClipboardMode.
namespace DevExpress.Utils
{
    /// <summary>A three-state switch: Default lets the control decide.</summary>
    public enum DefaultBoolean { True, False, Default }

    /// <summary>Horizontal placement of text or a glyph inside its cell.</summary>
    public enum HorzAlignment { Default, Near, Center, Far }

    /// <summary>How a FormatInfo applies its FormatString.</summary>
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Where a group caption's extra element sits relative to the text.</summary>
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    /// <summary>How a group box draws its frame and caption.</summary>
    public enum GroupStyle { Default, Title, Standard, Card, Light }

    /// <summary>Side of an element on which something is placed.</summary>
    public enum Locations { Default, Top, Bottom, Left, Right }

    /// <summary>What a tool tip is anchored to.</summary>
    public enum ToolTipAnchor { Default, Object, Cursor }
}

namespace DevExpress.Export
{
    /// <summary>Which form of the cells a grid copies to the clipboard.</summary>
    public enum ClipboardMode { Default, PlainText, Formatted }
}
