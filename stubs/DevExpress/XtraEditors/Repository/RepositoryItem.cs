// Stands in for DevExpress.XtraEditors.Repository.RepositoryItem, RepositoryItemCollection and
// MaskSettings: the settings and events of an editor kind, shared by every editor built from it
// (a standalone editor's Properties, or the in-place editors a grid creates with CreateEditor).
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings and events of an editor kind; editors raise its events with themselves as sender.</summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public bool ReadOnly { get; set; }

        /// <summary>Raised before an editor's value changes (old and new value); setting e.Cancel keeps the old one.</summary>
        public event ChangingEventHandler EditValueChanging;

        /// <summary>Raised after an editor's value changed.</summary>
        public event EventHandler EditValueChanged;

        /// <summary>Raised when an editor validates its value; setting e.Cancel keeps the edit open.</summary>
        public event CancelEventHandler Validating;

        /// <summary>Raised when a setting that changes the editors' look or items changes.</summary>
        internal event EventHandler PropertiesChanged;

        /// <summary>A new editor bound to these settings (the in-place editor of a grid cell).</summary>
        public abstract BaseEdit CreateEditor();

        public virtual void BeginInit() { }

        public virtual void EndInit() => OnPropertiesChanged();

        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);

        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);

        internal void RaiseValidating(object sender, CancelEventArgs e) => Validating?.Invoke(sender, e);

        internal void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>The text an editor shows for a value it is not editing.</summary>
        public virtual string GetDisplayText(object value)
            => value == null || value == DBNull.Value ? NullText : DisplayFormat.GetDisplayText(value);
    }

    /// <summary>The repository items a grid keeps for its columns and rows.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items) Add(item);
        }
    }

    /// <summary>Mask settings of a text editor; the "mask" setting ("f3", "n2"...) also formats the shown value.</summary>
    public class MaskSettings
    {
        private readonly Dictionary<string, object> _settings = new Dictionary<string, object>();

        public void Set(string name, object value) => _settings[name] = value;

        public object Get(string name) => _settings.TryGetValue(name, out object value) ? value : null;

        /// <summary>The numeric mask, or null when none is set.</summary>
        internal string Mask => Get("mask") as string;
    }
}
