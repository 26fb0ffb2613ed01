/*
 * Stands in for the DevExpress BarItem, BarButtonItem and BarSubItem (with StateAppearances,
 * ItemClickEventArgs and ItemClickEventHandler). Each link of an item on a bar or in a sub menu
 * becomes a real tool strip item: a menu item in a menu, a clickable label in a status bar, a
 * button on a tool bar; a sub item becomes a drop-down holding its own links. Clicking a button
 * item raises ItemClick. Caption follows into every strip item made for the item, and the Normal
 * appearance's font and colours apply where their Use… options are set; a Simple border draws a
 * frame around a status bar label.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    internal enum BarItemPlace
    {
        Menu,
        StatusBar,
        ToolBar
    }

    public abstract class BarItem : Component
    {
        private readonly List<ToolStripItem> _stripItems = [];
        private string _caption;

        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                foreach (ToolStripItem stripItem in _stripItems)
                {
                    stripItem.Text = value;
                }
            }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public BorderStyles Border { get; set; }

        public StateAppearances ItemAppearance { get; } = new StateAppearances();

        public event ItemClickEventHandler ItemClick;

        internal ToolStripItem CreateToolStripItem(BarItemPlace place)
        {
            ToolStripItem stripItem = CreateStripItem(place);
            stripItem.Name = Name;
            stripItem.Text = _caption;

            AppearanceObject normal = ItemAppearance.Normal;
            if (normal.Options.UseFont)
            {
                stripItem.Font = normal.Font;
            }
            if (normal.Options.UseForeColor)
            {
                stripItem.ForeColor = normal.ForeColor;
            }
            if (normal.Options.UseBackColor)
            {
                stripItem.BackColor = normal.BackColor;
            }
            if (stripItem is ToolStripStatusLabel label && Border == BorderStyles.Simple)
            {
                label.BorderSides = ToolStripStatusLabelBorderSides.All;
                label.BorderStyle = Border3DStyle.Flat;
            }

            _stripItems.Add(stripItem);
            return stripItem;
        }

        private protected abstract ToolStripItem CreateStripItem(BarItemPlace place);

        private protected void RaiseItemClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem
    {
        private protected override ToolStripItem CreateStripItem(BarItemPlace place)
        {
            ToolStripItem stripItem = place switch
            {
                BarItemPlace.Menu => new ToolStripMenuItem(),
                BarItemPlace.StatusBar => new ToolStripStatusLabel(),
                _ => new ToolStripButton()
            };
            stripItem.Click += (sender, e) => RaiseItemClick();
            return stripItem;
        }
    }

    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        private protected override ToolStripItem CreateStripItem(BarItemPlace place)
        {
            ToolStripDropDownItem stripItem = place == BarItemPlace.Menu
                ? new ToolStripMenuItem()
                : new ToolStripDropDownButton();
            foreach (LinkPersistInfo link in LinksPersistInfo.List)
            {
                stripItem.DropDownItems.Add(link.Item.CreateToolStripItem(BarItemPlace.Menu));
            }
            return stripItem;
        }
    }
}
