// Stands in for the DevExpress drop-down editors PopupBaseEdit, PopupContainerEdit (with PopupContainerControl),
// CheckedComboBoxEdit and ColorEdit: a read-only text box with a drop button opening a drop-down
// (the popup control, a check list, a colour dialog) whose result becomes the EditValue.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A panel shown as the drop-down of a PopupContainerEdit; OwnerEdit is the editor that opened it.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    /// <summary>A read-only text box with a drop button: a click on either drops down the editor's popup content.</summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown _dropDown;

        internal PopupBaseEdit(RepositoryItemButtonEdit properties) : base(properties)
        {
            InnerTextBox.ReadOnly = true;
            InnerTextBox.Click += (s, e) => ShowPopup();
        }

        public bool IsPopupOpen => _dropDown != null && _dropDown.Visible;

        protected override void OnButtonClick(EditorButton editorButton) => ShowPopup();

        protected override void OnTextTyped() { }

        /// <summary>The control shown in the drop-down, or null when there is nothing to show.</summary>
        protected abstract Control CreatePopupContent();

        /// <summary>Drops the popup content down under the editor.</summary>
        public void ShowPopup()
        {
            if (IsPopupOpen) return;
            Control content = CreatePopupContent();
            if (content == null) return;
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            _dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            _dropDown.Items.Add(host);
            _dropDown.Closed += (s, e) => { host.Control?.Parent?.Controls.Remove(host.Control); };
            _dropDown.Show(this, new Point(0, Height));
        }

        /// <summary>Closes the popup and keeps the value.</summary>
        public void CancelPopup()
        {
            if (_dropDown == null) return;
            ToolStripDropDown dropDown = _dropDown;
            _dropDown = null;
            dropDown.Close();
            dropDown.Dispose();
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            InnerTextBox.ReadOnly = true;
        }
    }

    /// <summary>An editor dropping down its repository item's PopupControl; ClosePopup asks QueryResultValue for the new value.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit() : this(new RepositoryItemPopupContainerEdit()) { }

        internal PopupContainerEdit(RepositoryItemPopupContainerEdit properties) : base(properties) { }

        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected override Control CreatePopupContent()
        {
            PopupContainerControl popup = Properties.PopupControl;
            if (popup != null) popup.OwnerEdit = this;
            return popup;
        }

        /// <summary>Closes the popup, taking the value QueryResultValue hands back as the new EditValue.</summary>
        public void ClosePopup()
        {
            var e = new QueryResultValueEventArgs(EditValue);
            Properties.RaiseQueryResultValue(this, e);
            SetEditValue(e.Value, true);
            CancelPopup();
        }
    }

    /// <summary>A drop-down check list; EditValue is the checked items' values joined by ", ".</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        public CheckedComboBoxEdit() : this(new RepositoryItemCheckedComboBoxEdit()) { }

        internal CheckedComboBoxEdit(RepositoryItemCheckedComboBoxEdit properties) : base(properties) { }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        /// <summary>The values named in EditValue (split at the separator).</summary>
        private HashSet<string> CheckedNames()
        {
            string text = EditValue?.ToString() ?? "";
            return new HashSet<string>(text.Split(new[] { Properties.SeparatorChar[0] }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()));
        }

        /// <summary>A check list of the items; each check updates EditValue.</summary>
        protected override Control CreatePopupContent()
        {
            HashSet<string> names = CheckedNames();
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, IntegralHeight = false };
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, names.Contains(item.Value?.ToString() ?? ""));
            list.Size = new Size(Math.Max(Width, 120), Math.Min(300, Math.Max(1, list.Items.Count) * (list.ItemHeight + 2) + 4));
            list.ItemCheck += (s, e) =>
            {
                var chosen = new List<string>();
                for (int i = 0; i < list.Items.Count; i++)
                {
                    bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : list.GetItemChecked(i);
                    if (!isChecked) continue;
                    if (!Properties.AllowMultiSelect && i != e.Index) continue;
                    chosen.Add(((CheckedListBoxItem)list.Items[i]).Value?.ToString());
                }
                SetEditValue(string.Join(Properties.SeparatorChar + " ", chosen), true);
            };
            return list;
        }
    }

    /// <summary>A colour editor: a swatch and a button opening the colour dialog; EditValue and Color are the colour.</summary>
    public class ColorEdit : ButtonEdit
    {
        public ColorEdit() : this(new RepositoryItemColorEdit()) { }

        internal ColorEdit(RepositoryItemColorEdit properties) : base(properties)
        {
            InnerTextBox.ReadOnly = true;
            InnerTextBox.Click += (s, e) => ChooseColor();
            LoadValue(Color.Empty);
        }

        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public Color Color
        {
            get => EditValue is Color c ? c : Color.Empty;
            set => EditValue = value;
        }

        protected override object NormalizeValue(object value) => value is Color ? value : value is int argb ? Color.FromArgb(argb) : Color.Empty;

        protected override void OnButtonClick(EditorButton editorButton) => ChooseColor();

        protected override void OnTextTyped() { }

        private void ChooseColor()
        {
            using var dialog = new ColorDialog { Color = Color, FullOpen = true };
            if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            Properties.RaiseColorChanged(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            InnerTextBox.BackColor = Color.IsEmpty ? SystemColors.Window : Color;
            InnerTextBox.ForeColor = Color.IsEmpty || Color.GetBrightness() > 0.5f ? Color.Black : Color.White;
            InnerTextBox.Text = Color.IsEmpty ? "" : Color.IsNamedColor ? Color.Name : $"{Color.R}, {Color.G}, {Color.B}";
        }
    }
}
