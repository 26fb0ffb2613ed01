// Stands in for the DevExpress list items and their collections: ImageComboBoxItem(Collection),
// ComboBoxItemCollection, CheckedListBoxItem with CheckedListBoxItemCollection and
// CheckedComboBoxItemCollection, ImageListBoxItem(Collection).
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An entry of an image combo box: the text shown and the value it stands for.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }

        public ImageComboBoxItem(object value) : this(value?.ToString(), value) { }

        public ImageComboBoxItem(string description, object value)
        {
            Description = description;
            Value = value;
        }

        public string Description { get; set; }
        public object Value { get; set; }

        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    /// <summary>The entries of an image combo box.</summary>
    public class ImageComboBoxItemCollection : ObservableItems<ImageComboBoxItem>
    {
        /// <summary>Adds one entry per member of the enum, its value the boxed member.</summary>
        public void AddEnum(Type enumType)
        {
            foreach (object value in Enum.GetValues(enumType)) Items.Add(new ImageComboBoxItem(Enum.GetName(enumType, value), value));
            OnChanged();
        }

        public void AddEnum<T>() where T : struct => AddEnum(typeof(T));

        /// <summary>The index of the entry whose value equals value, or -1.</summary>
        internal int IndexOfValue(object value)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Equals(this[i].Value, value)) return i;
            }
            return -1;
        }
    }

    /// <summary>The entries of a plain combo box (any objects, shown by ToString).</summary>
    public class ComboBoxItemCollection : ObservableItems<object>
    {
        public void AddRange(ICollection items)
        {
            foreach (object item in items) Items.Add(item);
            OnChanged();
        }
    }

    /// <summary>An entry of a check list: value, text, check state and a free tag.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }

        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; } = CheckState.Unchecked;
        public object Tag { get; set; }

        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    /// <summary>The entries of a check list box.</summary>
    public class CheckedListBoxItemCollection : ObservableItems<CheckedListBoxItem>
    {
        /// <summary>Adds an item (a CheckedListBoxItem or any value) and returns its index.</summary>
        public int Add(object item)
        {
            base.Add(item as CheckedListBoxItem ?? new CheckedListBoxItem(item, item?.ToString()));
            return Count - 1;
        }
    }

    /// <summary>The entries of a checked combo box.</summary>
    public class CheckedComboBoxItemCollection : CheckedListBoxItemCollection
    {
        /// <summary>Adds one entry per member of the enum, its value the boxed member.</summary>
        public void AddEnum(Type enumType)
        {
            foreach (object value in Enum.GetValues(enumType)) Items.Add(new CheckedListBoxItem(value, Enum.GetName(enumType, value)));
            OnChanged();
        }
    }

    /// <summary>An entry of an image list box.</summary>
    public class ImageListBoxItem
    {
        public ImageListBoxItem() { }

        public ImageListBoxItem(object value) { Value = value; }

        public object Value { get; set; }
        public string Description { get; set; }

        public override string ToString() => Description ?? Value?.ToString() ?? "";
    }

    /// <summary>The entries of an image list box.</summary>
    public class ImageListBoxItemCollection : ObservableItems<ImageListBoxItem>
    {
        public void AddRange(object[] items)
        {
            foreach (object item in items) Items.Add(item as ImageListBoxItem ?? new ImageListBoxItem(item));
            OnChanged();
        }
    }
}
