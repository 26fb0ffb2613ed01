// Stands in for DevExpress.XtraEditors.BaseControl, BaseEdit and IStyleController: the common base
// of the editors. An editor holds an EditValue, shows it in an inner WinForms control, and raises
// EditValueChanging (on its repository item, with a ChangingEventArgs), EditValueChanged (on itself
// and on its repository item, with itself as sender) and Validating (on its repository item) as the
// user edits.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Something that gives controls a shared look (a layout control); only stored.</summary>
    public interface IStyleController
    {
    }

    /// <summary>A control with an edit value that reports its changes (what data binding listens to).</summary>
    public class BaseControl : Control
    {
        private static readonly ToolTip SharedToolTip = new ToolTip();
        private object _editValue;
        private string _toolTip = "";

        /// <summary>Raised after EditValue changed.</summary>
        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                OnEditValueChanged(EventArgs.Empty);
            }
        }

        public IStyleController StyleController { get; set; }

        public string ToolTip
        {
            get => _toolTip;
            set { _toolTip = value ?? ""; SharedToolTip.SetToolTip(this, _toolTip); }
        }

        protected virtual void OnEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(this, e);
    }

    /// <summary>An editor built from a repository item, showing its EditValue in inner WinForms controls.</summary>
    public abstract class BaseEdit : BaseControl
    {
        private readonly RepositoryItem _properties;
        private object _value;
        private bool _updating;

        protected BaseEdit(RepositoryItem properties)
        {
            _properties = properties;
            _properties.PropertiesChanged += (s, e) => { if (!IsDisposed) OnPropertiesChanged(); };
            Size = new System.Drawing.Size(100, 20);
        }

        public RepositoryItem Properties => _properties;

        public override object EditValue
        {
            get => _value;
            set => SetEditValue(value, true);
        }

        /// <summary>True while the inner controls are being filled from the value (their change events are then ignored).</summary>
        protected bool Updating => _updating;

        /// <summary>Stores a value unless a Changing handler cancels it; with updateDisplay the inner controls show it. Raises the change events when it differs.</summary>
        protected void SetEditValue(object value, bool updateDisplay)
        {
            value = NormalizeValue(value);
            if (Equals(_value, value)) return;
            var changing = new ChangingEventArgs(_value, value);
            _properties.RaiseEditValueChanging(this, changing);
            if (changing.Cancel) { RefreshDisplay(); return; }
            _value = value;
            if (updateDisplay) RefreshDisplay();
            OnEditValueChanged(EventArgs.Empty);
        }

        /// <summary>Sets the value without raising events (a grid loading a cell into its in-place editor).</summary>
        internal void LoadValue(object value)
        {
            _value = NormalizeValue(value);
            RefreshDisplay();
        }

        /// <summary>Converts an incoming value to the editor's own type (decimal for a spin editor...).</summary>
        protected virtual object NormalizeValue(object value) => value;

        /// <summary>Fills the inner controls from the value.</summary>
        protected abstract void UpdateDisplay();

        protected void RefreshDisplay()
        {
            bool was = _updating;
            _updating = true;
            try { UpdateDisplay(); } finally { _updating = was; }
        }

        /// <summary>Called when the repository item's settings or items changed.</summary>
        protected virtual void OnPropertiesChanged() => RefreshDisplay();

        protected override void OnEditValueChanged(EventArgs e)
        {
            _properties.RaiseEditValueChanged(this, e);
            base.OnEditValueChanged(e);
        }

        /// <summary>Takes over what the user typed but has not committed yet.</summary>
        public virtual void CommitText() { }

        /// <summary>Commits the typed text and asks the repository item's Validating handlers; false when one cancelled.</summary>
        public bool DoValidate()
        {
            CommitText();
            var e = new CancelEventArgs();
            _properties.RaiseValidating(this, e);
            return !e.Cancel;
        }

        /// <summary>Routes an inner control's Validating through the repository item.</summary>
        protected void HookValidation(Control inner)
        {
            inner.Validating += (s, e) => { if (!DoValidate()) e.Cancel = true; };
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            RefreshDisplay();
        }
    }
}
