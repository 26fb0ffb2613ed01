/*
 * Stands in for the DevExpress TabbedView (and its DocumentProperties): shows each document of the
 * view as a tab page of a WinForms TabControl, its control filling the page and its caption on the
 * tab. Tabs are closable: the cross drawn at the right of each tab, or a middle click on a tab,
 * closes that document through the view's controller (so DocumentClosing may still cancel).
 * Picking a tab makes its document the active one.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class DocumentProperties
    {
        public bool AllowPin { get; set; }
    }

    public class TabbedView : BaseView
    {
        private const int CloseGlyphSize = 8;

        private readonly TabControl _tabControl;
        private readonly Dictionary<BaseDocument, TabPage> _pages = [];

        public TabbedView()
        {
            _tabControl = new TabControl
            {
                DrawMode = TabDrawMode.OwnerDrawFixed,
                // Extra room on each tab for the close cross.
                Padding = new Point(CloseGlyphSize + 10, 4)
            };
            _tabControl.DrawItem += DrawTab;
            _tabControl.MouseUp += ClickTab;
            _tabControl.SelectedIndexChanged += (sender, e) => OnSelectionChanged();
        }

        public TabbedView(IContainer container) : this()
        {
            container.Add(this);
        }

        public DocumentProperties DocumentProperties { get; } = new DocumentProperties();

        public DefaultBoolean EnableFreeLayoutMode { get; set; }

        internal override Control ViewControl => _tabControl;

        internal override BaseDocument SelectedDocument => _tabControl.SelectedTab?.Tag as BaseDocument;

        internal override void ShowDocument(BaseDocument document, int index)
        {
            if (!_pages.TryGetValue(document, out TabPage page))
            {
                page = new TabPage(document.Caption) { Tag = document };
                document.Control.Dock = DockStyle.Fill;
                page.Controls.Add(document.Control);
                // Disposing the page disposes the control again (Mono raises Disposed each time):
                // only the first time removes and disposes the page.
                document.Control.Disposed += (sender, e) =>
                {
                    if (_pages.Remove(document))
                    {
                        page.Dispose();
                    }
                };
                _pages[document] = page;
            }
            _tabControl.TabPages.Insert(index, page);
        }

        internal override void HideDocument(BaseDocument document)
        {
            if (_pages.TryGetValue(document, out TabPage page))
            {
                bool selected = _tabControl.SelectedTab == page;
                _tabControl.TabPages.Remove(page);
                // Mono keeps the first index selected when the selected first page goes, without showing the page now there.
                if (selected)
                {
                    _tabControl.SelectedTab?.Show();
                }
            }
        }

        internal override void SelectDocument(BaseDocument document)
        {
            if (_pages.TryGetValue(document, out TabPage page))
            {
                _tabControl.SelectedTab = page;
            }
        }

        internal override void UpdateCaption(BaseDocument document)
        {
            if (_pages.TryGetValue(document, out TabPage page))
            {
                page.Text = document.Caption;
            }
        }

        private static Rectangle CloseGlyphBounds(Rectangle tab)
        {
            return new Rectangle(tab.Right - CloseGlyphSize - 6, tab.Top + (tab.Height - CloseGlyphSize) / 2, CloseGlyphSize, CloseGlyphSize);
        }

        private void DrawTab(object sender, DrawItemEventArgs e)
        {
            TabPage page = _tabControl.TabPages[e.Index];
            Rectangle tab = _tabControl.GetTabRect(e.Index);
            Rectangle textBounds = new Rectangle(tab.Left + 4, tab.Top, tab.Width - CloseGlyphSize - 12, tab.Height);
            TextRenderer.DrawText(e.Graphics, page.Text, e.Font, textBounds, SystemColors.ControlText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);

            Rectangle glyph = CloseGlyphBounds(tab);
            using var pen = new Pen(SystemColors.ControlDarkDark, 1.5f);
            e.Graphics.DrawLine(pen, glyph.Left, glyph.Top, glyph.Right, glyph.Bottom);
            e.Graphics.DrawLine(pen, glyph.Left, glyph.Bottom, glyph.Right, glyph.Top);
        }

        private void ClickTab(object sender, MouseEventArgs e)
        {
            for (int index = 0; index < _tabControl.TabCount; index++)
            {
                Rectangle tab = _tabControl.GetTabRect(index);
                if (!tab.Contains(e.Location))
                {
                    continue;
                }
                bool onCross = e.Button == MouseButtons.Left && CloseGlyphBounds(tab).Contains(e.Location);
                if (onCross || e.Button == MouseButtons.Middle)
                {
                    Controller.Close((BaseDocument)_tabControl.TabPages[index].Tag);
                }
                return;
            }
        }
    }
}
