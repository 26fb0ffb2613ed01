// Stands in for the DevExpress.XtraEditors.Controls enumerations the program names: BorderStyles,
// ButtonPredefines, TextEditStyles and StyleIndeterminate.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Frame drawn around a panel or editor.</summary>
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>The kind (and so the picture) of an editor button.</summary>
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, Delete, Plus, Minus, SpinUp, SpinDown, OK }

    /// <summary>Whether an editor with buttons shows, disables or hides its text box.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>How a check box shows a null value.</summary>
    public enum StyleIndeterminate { Unchecked, Checked, Grayed, Inactive }
}
