// Stands in for the DevExpress editor buttons: EditorButton, EditorButtonCollection,
// EditorButtonImageOptions and ContextItemImageOptions.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button shown at the right of an editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            Caption = caption;
            Width = width;
            Enabled = enabled;
            Visible = visible;
            Tag = tag;
            ToolTip = toolTip;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public string ToolTip { get; set; } = "";

        /// <summary>The text drawn on the button: its caption, or a sign for its kind.</summary>
        internal string DisplayText => Kind == ButtonPredefines.Glyph && !string.IsNullOrEmpty(Caption) ? Caption : Kind switch
        {
            ButtonPredefines.Delete or ButtonPredefines.Close => "X",
            ButtonPredefines.Plus => "+",
            ButtonPredefines.Minus => "-",
            ButtonPredefines.OK => "OK",
            ButtonPredefines.Left => "<",
            ButtonPredefines.Right => ">",
            _ => string.IsNullOrEmpty(Caption) ? "..." : Caption,
        };

        /// <summary>The arrow drawn on a drop-down or spin button, or null for a button showing text.</summary>
        internal System.Windows.Forms.ScrollButton? Arrow => Kind switch
        {
            ButtonPredefines.Combo or ButtonPredefines.Down or ButtonPredefines.SpinDown => System.Windows.Forms.ScrollButton.Down,
            ButtonPredefines.Up or ButtonPredefines.SpinUp => System.Windows.Forms.ScrollButton.Up,
            _ => null,
        };
    }

    /// <summary>The buttons of an editor; Changed tells editors to rebuild them.</summary>
    public class EditorButtonCollection : ObservableItems<EditorButton>
    {
    }

    /// <summary>Picture settings of an editor button (the program sets none).</summary>
    public class EditorButtonImageOptions
    {
    }

    /// <summary>Picture settings of an editor's context image.</summary>
    public class ContextItemImageOptions
    {
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
    }
}
