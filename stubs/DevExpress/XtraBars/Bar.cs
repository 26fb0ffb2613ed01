/*
 * Stands in for the DevExpress Bar (with BarOptions, BarDockStyle, BarCanDockStyle, LinksInfo and
 * LinkPersistInfo): one row of items that its BarManager shows as a tool strip. The bar's links
 * become the strip's items in order; Visible shows or hides the strip at any time and the dock
 * control around it shrinks or grows to match. UseWholeRow stretches the strip over the row,
 * MultiLine lets items wrap, DrawDragBorder shows the grip.
 */
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        Top = 1,
        Bottom = 2
    }

    [Flags]
    public enum BarCanDockStyle
    {
        Top = 1,
        Bottom = 2
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;

        public bool DisableCustomization { get; set; }

        public bool DrawBorder { get; set; } = true;

        public bool DrawDragBorder { get; set; } = true;

        public bool MultiLine { get; set; }

        public bool UseWholeRow { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        internal BarItem Item { get; }
    }

    public class LinksInfo
    {
        internal readonly List<LinkPersistInfo> List = [];

        public void AddRange(LinkPersistInfo[] links)
        {
            List.AddRange(links);
        }
    }

    public class Bar
    {
        private bool _visible = true;

        public string BarName { get; set; }

        public string Text { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public BarOptions OptionsBar { get; } = new BarOptions();

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                if (Strip != null)
                {
                    Strip.Visible = value;
                    DockControl?.UpdateSize();
                }
            }
        }

        internal ToolStrip Strip { get; private set; }

        internal BarDockControl DockControl { get; set; }

        internal void Build(ToolStrip strip)
        {
            Strip = strip;
            strip.Name = BarName;
            strip.Text = Text;
            strip.Stretch = OptionsBar.UseWholeRow;
            strip.GripStyle = OptionsBar.DrawDragBorder ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
            if (OptionsBar.MultiLine)
            {
                strip.LayoutStyle = ToolStripLayoutStyle.Flow;
            }

            BarItemPlace place = strip is MenuStrip ? BarItemPlace.Menu
                : strip is StatusStrip ? BarItemPlace.StatusBar
                : BarItemPlace.ToolBar;
            foreach (LinkPersistInfo link in LinksPersistInfo.List)
            {
                strip.Items.Add(link.Item.CreateToolStripItem(place));
            }
            strip.Visible = _visible;
        }
    }
}
