// Stands in for the DevExpress list controls CheckedListBoxControl and ImageListBoxControl on the
// WinForms CheckedListBox and ListBox, keeping DevExpress item objects (CheckedListBoxItem,
// ImageListBoxItem) in their Items and raising the DevExpress ItemCheck after a check changed.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A check list whose Items are CheckedListBoxItems; ItemCheck reports the new state.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private bool _syncing;

        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items = new CheckedListBoxItemCollection();
            Items.Changed += (s, e) => SyncItems();
        }

        public new CheckedListBoxItemCollection Items { get; }

        /// <summary>Raised after an item's check state changed, with the item's index and new state.</summary>
        public new event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        // A WinForms CheckedListBox only allows One or None; the DevExpress setting is kept for the
        // designer and the list itself selects one item at a time.
        public new SelectionMode SelectionMode { get; set; } = SelectionMode.One;

        private void SyncItems()
        {
            _syncing = true;
            base.Items.Clear();
            foreach (CheckedListBoxItem item in Items) base.Items.Add(item, item.CheckState);
            _syncing = false;
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (_syncing || ice.Index < 0 || ice.Index >= Items.Count) return;
            Items[ice.Index].CheckState = ice.NewValue;
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A list box whose Items are ImageListBoxItems.</summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        public ImageListBoxControl()
        {
            Items = new ImageListBoxItemCollection();
            Items.Changed += (s, e) =>
            {
                base.Items.Clear();
                foreach (ImageListBoxItem item in Items) base.Items.Add(item);
            };
        }

        public new ImageListBoxItemCollection Items { get; }
        public IStyleController StyleController { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
