// Part of the DevExpress stand-in: the list base of its item collections (editor buttons, combo
// items, check list items), telling the owning editor when the list changes.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A list that raises Changed after every insertion, removal or replacement.</summary>
    public class ObservableItems<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(T[] items)
        {
            foreach (T item in items) Items.Add(item);
            OnChanged();
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
