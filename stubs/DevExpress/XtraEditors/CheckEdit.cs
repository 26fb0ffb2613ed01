// Stands in for the DevExpress CheckEdit and ToggleSwitch editors: a WinForms CheckBox (drawn as a
// push button showing OnText/OffText for the switch) whose EditValue is a bool.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box editor; EditValue is true or false.</summary>
    public class CheckEdit : BaseEdit
    {
        protected readonly CheckBox InnerCheckBox;

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        internal CheckEdit(RepositoryItemCheckEdit properties) : base(properties)
        {
            InnerCheckBox = new CheckBox { Dock = DockStyle.Fill };
            Controls.Add(InnerCheckBox);
            InnerCheckBox.CheckedChanged += (s, e) => { if (!Updating) SetEditValue(InnerCheckBox.Checked, true); };
            HookValidation(InnerCheckBox);
            LoadValue(false);
        }

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public bool Checked
        {
            get => EditValue is bool b && b;
            set => EditValue = value;
        }

        /// <summary>
        /// Null and DBNull become false here, so the editor never keeps a third, grayed state,
        /// unlike the DevExpress CheckEdit, which can hold one when AllowGrayed is set.
        /// </summary>
        protected override object NormalizeValue(object value) => value is bool ? value : value != null && value != DBNull.Value && Convert.ToBoolean(value);

        protected override void UpdateDisplay()
        {
            InnerCheckBox.Checked = Checked;
            InnerCheckBox.Text = Properties.Caption;
            InnerCheckBox.Enabled = Enabled && !Properties.ReadOnly;
        }
    }

    /// <summary>An on/off switch; IsOn is its bool EditValue.</summary>
    public class ToggleSwitch : CheckEdit
    {
        public ToggleSwitch() : this(new RepositoryItemToggleSwitch()) { }

        internal ToggleSwitch(RepositoryItemToggleSwitch properties) : base(properties)
        {
            InnerCheckBox.Appearance = Appearance.Button;
            RefreshDisplay();
        }

        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;

        public bool IsOn
        {
            get => Checked;
            set => Checked = value;
        }

        protected override void UpdateDisplay()
        {
            base.UpdateDisplay();
            InnerCheckBox.Text = IsOn ? Properties.OnText : Properties.OffText;
            InnerCheckBox.TextAlign = Properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Far
                ? System.Drawing.ContentAlignment.MiddleRight
                : Properties.GlyphAlignment == DevExpress.Utils.HorzAlignment.Center ? System.Drawing.ContentAlignment.MiddleCenter : System.Drawing.ContentAlignment.MiddleLeft;
        }
    }
}
