/*
 * Stands in for the DevExpress BarManager (with its Bars, BarItems and BarDockControlsCollection):
 * a component that turns its bars into real tool strips on the form it is given. The bar named
 * as MainMenu becomes a MenuStrip, the bar named as StatusBar a StatusStrip, any other bar a
 * ToolStrip. Each strip is placed in the BarDockControl docked on the bar's side (or straight on
 * the form when there is none), and that dock control takes the height of its visible strips.
 * The strips are built when initialization ends (EndInit), or at once when Form is set outside it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bars
    {
        internal readonly List<Bar> List = [];

        public void AddRange(Bar[] bars)
        {
            List.AddRange(bars);
        }
    }

    public class BarItems
    {
        internal readonly List<BarItem> List = [];

        public void AddRange(BarItem[] items)
        {
            List.AddRange(items);
        }
    }

    public class BarDockControlsCollection
    {
        internal readonly List<BarDockControl> List = [];

        public int Add(BarDockControl dockControl)
        {
            List.Add(dockControl);
            return List.Count - 1;
        }
    }

    public class BarManager : Component, ISupportInitialize
    {
        private Control _form;
        private bool _initializing;
        private bool _built;

        public BarManager()
        {
        }

        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public bool AllowQuickCustomization { get; set; } = true;

        public bool AllowShowToolbarsPopup { get; set; } = true;

        public Bars Bars { get; } = new Bars();

        public BarItems Items { get; } = new BarItems();

        public BarDockControlsCollection DockControls { get; } = new BarDockControlsCollection();

        public Bar MainMenu { get; set; }

        public Bar StatusBar { get; set; }

        public int MaxItemId { get; set; }

        public Control Form
        {
            get => _form;
            set
            {
                _form = value;
                if (!_initializing)
                {
                    BuildBars();
                }
            }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            BuildBars();
        }

        private void BuildBars()
        {
            if (_built || _form == null)
            {
                return;
            }
            _built = true;

            foreach (Bar bar in Bars.List.OrderBy(b => b.DockRow).ThenBy(b => b.DockCol))
            {
                ToolStrip strip = bar == MainMenu ? new MenuStrip()
                    : bar == StatusBar ? new StatusStrip()
                    : new ToolStrip();
                bar.Build(strip);

                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                BarDockControl dockControl = DockControls.List.FirstOrDefault(d => d.Dock == side);
                if (dockControl != null)
                {
                    dockControl.Host(bar);
                }
                else
                {
                    strip.Dock = side;
                    _form.Controls.Add(strip);
                }

                if (strip is MenuStrip menuStrip && _form is System.Windows.Forms.Form form)
                {
                    form.MainMenuStrip = menuStrip;
                }
            }
        }
    }
}
