// Stands in for the DevExpress repository items the program uses: RepositoryItemTextEdit,
// RepositoryItemButtonEdit, RepositoryItemSpinEdit, RepositoryItemComboBox,
// RepositoryItemImageComboBox, RepositoryItemCheckedComboBoxEdit, RepositoryItemPopupContainerEdit,
// RepositoryItemColorEdit, RepositoryItemCheckEdit and RepositoryItemToggleSwitch.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a text box editor.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ValidateOnEnterKey { get; set; }

        public override BaseEdit CreateEditor() => new TextEdit(this);

        public override string GetDisplayText(object value)
        {
            string mask = MaskSettings.Mask;
            if (UseMaskAsDisplayFormat && mask != null && value is IFormattable formattable)
            {
                try { return formattable.ToString(mask, null); } catch (FormatException) { }
            }
            return base.GetDisplayText(value);
        }
    }

    /// <summary>Settings of a text editor with buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            AddDefaultButtons();
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => _textEditStyle; set { _textEditStyle = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;
        public ContextItemImageOptions ContextImageOptions { get; } = new ContextItemImageOptions();

        /// <summary>Raised when one of the editor's buttons is clicked.</summary>
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>A new button editor starts with one ellipsis button.</summary>
        protected virtual void AddDefaultButtons() => Buttons.Add(new EditorButton(ButtonPredefines.Ellipsis));

        public override BaseEdit CreateEditor() => new ButtonEdit(this);

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
    }

    /// <summary>Settings of a numeric spin editor.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
        public decimal Increment { get; set; } = 1m;
        public int EditValueChangedDelay { get; set; }

        /// <summary>Raised when a spin editor's numeric value changed.</summary>
        public event EventHandler ValueChanged;

        /// <summary>A spin editor starts with its up/down button.</summary>
        protected override void AddDefaultButtons() => Buttons.Add(new EditorButton(ButtonPredefines.Combo));

        public override BaseEdit CreateEditor() => new SpinEdit(this);

        internal void RaiseValueChanged(object sender, EventArgs e) => ValueChanged?.Invoke(sender, e);

        /// <summary>The value limited to MinValue..MaxValue (no limit while both are 0) and to whole numbers unless IsFloatValue.</summary>
        internal decimal Limit(decimal value)
        {
            if (!IsFloatValue) value = Math.Round(value, MidpointRounding.AwayFromZero);
            if (MinValue != 0m || MaxValue != 0m)
            {
                if (value < MinValue) value = MinValue;
                if (value > MaxValue) value = MaxValue;
            }
            return value;
        }
    }

    /// <summary>Settings of a drop-down list of objects.</summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        protected override void AddDefaultButtons() => Buttons.Add(new EditorButton(ButtonPredefines.Combo));

        public override BaseEdit CreateEditor() => new ComboBoxEdit(this);
    }

    /// <summary>Settings of a drop-down list of described values (enum members and the like).</summary>
    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemImageComboBox() { Items.Changed += (s, e) => OnPropertiesChanged(); }

        public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();

        /// <summary>Fills Items with the members of an enum.</summary>
        public void AddEnum(Type enumType) => Items.AddEnum(enumType);

        protected override void AddDefaultButtons() => Buttons.Add(new EditorButton(ButtonPredefines.Combo));

        public override BaseEdit CreateEditor() => new ImageComboBoxEdit(this);

        public override string GetDisplayText(object value)
        {
            int index = Items.IndexOfValue(value);
            return index >= 0 ? Items[index].ToString() : base.GetDisplayText(value);
        }
    }

    /// <summary>Settings of a drop-down check list whose value is the checked values joined by ", ".</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.Changed += (s, e) => OnPropertiesChanged(); }

        public CheckedComboBoxItemCollection Items { get; } = new CheckedComboBoxItemCollection();
        public bool AllowMultiSelect { get; set; }
        public string SeparatorChar { get; set; } = ",";

        /// <summary>Fills Items with the members of an enum.</summary>
        public void AddEnum(Type enumType) => Items.AddEnum(enumType);

        protected override void AddDefaultButtons() => Buttons.Add(new EditorButton(ButtonPredefines.Combo));

        public override BaseEdit CreateEditor() => new CheckedComboBoxEdit(this);
    }

    /// <summary>Settings of an editor that drops down a PopupContainerControl.</summary>
    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;

        /// <summary>Raised when the popup closes: the handler sets e.Value to the editor's new value.</summary>
        public event QueryResultValueEventHandler QueryResultValue;

        protected override void AddDefaultButtons() => Buttons.Add(new EditorButton(ButtonPredefines.Combo));

        public override BaseEdit CreateEditor() => new PopupContainerEdit(this);

        internal void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e) => QueryResultValue?.Invoke(sender, e);
    }

    /// <summary>Settings of a colour picker editor.</summary>
    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public HorzAlignment ColorAlignment { get; set; } = HorzAlignment.Default;
        public bool ShowSystemColors { get; set; } = true;
        public bool ShowWebColors { get; set; } = true;

        /// <summary>Raised when an editor's colour changed.</summary>
        public event EventHandler ColorChanged;

        protected override void AddDefaultButtons() => Buttons.Add(new EditorButton(ButtonPredefines.Combo));

        public override BaseEdit CreateEditor() => new ColorEdit(this);

        internal void RaiseColorChanged(object sender, EventArgs e) => ColorChanged?.Invoke(sender, e);
    }

    /// <summary>Settings of a check box editor.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = "";

        public string Caption { get => _caption; set { _caption = value; OnPropertiesChanged(); } }
        public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Grayed;

        public override BaseEdit CreateEditor() => new CheckEdit(this);
    }

    /// <summary>Settings of an on/off switch.</summary>
    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        public string OnText { get; set; } = "On";
        public string OffText { get; set; } = "Off";
        public HorzAlignment GlyphAlignment { get; set; } = HorzAlignment.Default;

        public override BaseEdit CreateEditor() => new ToggleSwitch(this);
    }
}
