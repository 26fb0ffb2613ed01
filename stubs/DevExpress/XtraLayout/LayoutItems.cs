// Stands in for the DevExpress layout items BaseLayoutItem, LayoutControlItem, EmptySpaceItem,
// SimpleSeparator, LayoutControlGroup with its LayoutGroupItemCollection, and OptionsItemText: the
// rectangles of a layout (in their group's coordinates) and what each one holds: a control with
// an optional label, empty space, a separator line, or further items.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>A rectangle of a layout.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private Point _location;
        private Size _size;
        private bool _textVisible = true;
        private string _text = "";
        private LayoutVisibility _visibility = LayoutVisibility.Always;

        public string Name { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";

        /// <summary>Top-left corner in the owning group's coordinates.</summary>
        public Point Location { get => _location; set { _location = value; Changed(); } }
        public Size Size { get => _size; set { _size = value; Changed(); } }

        /// <summary>The label (or caption of a group).</summary>
        public string Text { get => _text; set { _text = value ?? ""; Changed(); } }
        public bool TextVisible { get => _textVisible; set { _textVisible = value; Changed(); } }
        public LayoutVisibility Visibility { get => _visibility; set { _visibility = value; Changed(); } }

        /// <summary>Space kept free inside the item's edges.</summary>
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }

        /// <summary>The group whose Items hold this item.</summary>
        internal LayoutControlGroup Parent { get; set; }

        internal bool IsShown => _visibility == LayoutVisibility.Always || _visibility == LayoutVisibility.OnlyInRuntime;

        internal Rectangle Bounds => new Rectangle(_location, _size);

        public virtual void BeginInit() { }

        public virtual void EndInit() => Changed();

        /// <summary>Tells the layout control to place its items again.</summary>
        internal virtual void Changed() => Parent?.Changed();
    }

    /// <summary>An item holding a control, with an optional label at its left.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control _control;

        public Control Control { get => _control; set { _control = value; Changed(); } }

        /// <summary>Size of the label area.</summary>
        public Size TextSize { get; set; }
    }

    /// <summary>Empty space in a layout.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    /// <summary>A thin line between items.</summary>
    public class SimpleSeparator : BaseLayoutItem
    {
    }

    /// <summary>Settings of the labels of a group's items.</summary>
    public class OptionsItemText
    {
        /// <summary>Gap between a label and its control.</summary>
        public int TextToControlDistance { get; set; } = 5;
    }

    /// <summary>A group of items, optionally framed with a caption.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        public bool AllowCustomizeChildren { get; set; } = true;
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        /// <summary>The layout control whose Root this group is.</summary>
        internal LayoutControl Owner { get; set; }

        internal override void Changed()
        {
            if (Owner != null) Owner.PerformItemLayout();
            else base.Changed();
        }
    }

    /// <summary>The items of a group.</summary>
    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        private readonly LayoutControlGroup _group;

        internal LayoutGroupItemCollection(LayoutControlGroup group) { _group = group; }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items) Add(item);
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            base.InsertItem(index, item);
            item.Parent = _group;
            _group.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            _group.Changed();
        }
    }
}
