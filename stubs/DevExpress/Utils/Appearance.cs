// Stands in for the DevExpress appearance objects (AppearanceObject, AppearanceOptions,
// TextOptions, SerializableAppearanceObject): colours, font and alignment that a control applies
// where the matching Use... option is on.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Colours, font and text alignment for a control or a grid element.</summary>
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Color _borderColor = Color.Empty;
        private Font _font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        /// <summary>Raised when any setting changes, so the owner can repaint.</summary>
        public event EventHandler Changed;

        public Color BackColor { get => _backColor; set { _backColor = value; OnChanged(); } }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; OnChanged(); } }
        public Color BorderColor { get => _borderColor; set { _borderColor = value; OnChanged(); } }
        public Font Font { get => _font; set { _font = value; OnChanged(); } }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Copies the used settings onto a WinForms control.</summary>
        internal void ApplyTo(System.Windows.Forms.Control control)
        {
            if (Options.UseBackColor && !_backColor.IsEmpty) control.BackColor = _backColor;
            if (Options.UseForeColor && !_foreColor.IsEmpty) control.ForeColor = _foreColor;
            if (Options.UseFont && _font != null) control.Font = _font;
        }

        /// <summary>The WinForms alignment matching TextOptions.HAlignment for a single-line cell.</summary>
        internal ContentAlignment ContentAlignment => TextOptions.HAlignment switch
        {
            HorzAlignment.Center => ContentAlignment.MiddleCenter,
            HorzAlignment.Far => ContentAlignment.MiddleRight,
            _ => ContentAlignment.MiddleLeft,
        };
    }

    /// <summary>The switches saying which AppearanceObject settings are in force.</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        private bool _useBackColor, _useForeColor, _useBorderColor, _useFont, _useTextOptions;

        internal AppearanceOptions(AppearanceObject owner) { _owner = owner; }

        public bool UseBackColor { get => _useBackColor; set { _useBackColor = value; _owner.OnChanged(); } }
        public bool UseForeColor { get => _useForeColor; set { _useForeColor = value; _owner.OnChanged(); } }
        public bool UseBorderColor { get => _useBorderColor; set { _useBorderColor = value; _owner.OnChanged(); } }
        public bool UseFont { get => _useFont; set { _useFont = value; _owner.OnChanged(); } }
        public bool UseTextOptions { get => _useTextOptions; set { _useTextOptions = value; _owner.OnChanged(); } }
    }

    /// <summary>Text layout settings of an AppearanceObject.</summary>
    public class TextOptions
    {
        private readonly AppearanceObject _owner;
        private HorzAlignment _hAlignment = HorzAlignment.Default;

        internal TextOptions(AppearanceObject owner) { _owner = owner; }

        public HorzAlignment HAlignment { get => _hAlignment; set { _hAlignment = value; _owner.OnChanged(); } }
    }

    /// <summary>An AppearanceObject as passed to editor buttons by designer code.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
