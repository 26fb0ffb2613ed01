// Stands in for the DevExpress drop-down editors ComboBoxEdit and ImageComboBoxEdit: a WinForms
// ComboBox listing the repository item's items; the EditValue is the chosen item (ComboBoxEdit) or
// the chosen item's Value (ImageComboBoxEdit, e.g. an enum member).
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A drop-down list editor over the repository item's Items.</summary>
    public class ComboBoxEdit : BaseEdit
    {
        protected readonly ComboBox InnerComboBox;
        private int _selectedIndex = -1;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        internal ComboBoxEdit(RepositoryItemComboBox properties) : this((RepositoryItem)properties) { }

        protected ComboBoxEdit(RepositoryItem properties) : base(properties)
        {
            InnerComboBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ListStyle };
            Controls.Add(InnerComboBox);
            InnerComboBox.SelectedIndexChanged += (s, e) => { if (!Updating) SelectedIndex = InnerComboBox.SelectedIndex; };
            InnerComboBox.TextChanged += (s, e) => { if (!Updating && InnerComboBox.SelectedIndex < 0 && ListStyle == ComboBoxStyle.DropDown) SetEditValue(InnerComboBox.Text, false); };
            HookValidation(InnerComboBox);
            ReloadItems();
        }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        /// <summary>Raised when the chosen entry changed.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>The index of the chosen entry, -1 when none.</summary>
        public int SelectedIndex
        {
            get => _selectedIndex;
            set
            {
                if (value < -1 || value >= ItemCount) value = -1;
                EditValue = value < 0 ? null : ItemValue(value);
            }
        }

        protected virtual ComboBoxStyle ListStyle => ComboBoxStyle.DropDown;
        protected virtual int ItemCount => Properties.Items.Count;
        protected virtual object ItemValue(int index) => Properties.Items[index];
        protected virtual string ItemText(int index) => Properties.Items[index]?.ToString() ?? "";
        protected virtual int IndexOfValue(object value) => Properties.Items.IndexOf(value);

        protected override void OnEditValueChanged(EventArgs e)
        {
            UpdateSelectedIndex();
            base.OnEditValueChanged(e);
        }

        private void UpdateSelectedIndex()
        {
            int index = EditValue == null ? -1 : IndexOfValue(EditValue);
            if (index == _selectedIndex) return;
            _selectedIndex = index;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ReloadItems()
        {
            InnerComboBox.BeginUpdate();
            InnerComboBox.Items.Clear();
            for (int i = 0; i < ItemCount; i++) InnerComboBox.Items.Add(ItemText(i));
            InnerComboBox.EndUpdate();
        }

        protected override void OnPropertiesChanged()
        {
            RefreshDisplayItems();
            base.OnPropertiesChanged();
        }

        private void RefreshDisplayItems()
        {
            ReloadItems();
            UpdateSelectedIndex();
        }

        protected override void UpdateDisplay()
        {
            _selectedIndex = EditValue == null ? -1 : IndexOfValue(EditValue);
            if (InnerComboBox.Items.Count != ItemCount) ReloadItems();
            InnerComboBox.SelectedIndex = _selectedIndex;
            if (_selectedIndex < 0 && ListStyle == ComboBoxStyle.DropDown) InnerComboBox.Text = EditValue?.ToString() ?? "";
            // Read-only here disables the inner WinForms combo box, so it is greyed out and its
            // text can't be selected or copied; a DevExpress editor set to ReadOnly stays enabled
            // and only refuses changes.
            InnerComboBox.Enabled = Enabled && !((BaseEdit)this).Properties.ReadOnly;
        }
    }

    /// <summary>A drop-down list of described values; EditValue is the chosen item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() : this(new RepositoryItemImageComboBox()) { }

        internal ImageComboBoxEdit(RepositoryItemImageComboBox properties) : base((RepositoryItem)properties) { }

        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)((BaseEdit)this).Properties;

        protected override ComboBoxStyle ListStyle => ComboBoxStyle.DropDownList;
        protected override int ItemCount => Properties.Items.Count;
        protected override object ItemValue(int index) => Properties.Items[index].Value;
        protected override string ItemText(int index) => Properties.Items[index].ToString();
        protected override int IndexOfValue(object value) => Properties.Items.IndexOfValue(value);

        public override string Text
        {
            get => SelectedIndex >= 0 ? ItemText(SelectedIndex) : "";
            set => base.Text = value;
        }
    }
}
