/*
 * Stands in for the DevExpress BarDockControl: the strip of form edge on which a BarManager docks
 * its bars. The top and bottom ones hold the strips of the bars docked on their side, stacked in
 * order, and keep their height equal to what their visible strips need, so a hidden bar gives its
 * room back to the form; the left and right ones stay empty.
 */
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
        private readonly List<Bar> _bars = [];

        public BarManager Manager { get; set; }

        internal void Host(Bar bar)
        {
            _bars.Add(bar);
            bar.DockControl = this;
            bar.Strip.Dock = DockStyle.Top;
            Controls.Add(bar.Strip);
            // A control brought to the front docks after the others, so each new strip goes below
            // the ones hosted before it.
            bar.Strip.BringToFront();
            bar.Strip.SizeChanged += (sender, e) => UpdateSize();
            UpdateSize();
        }

        internal void UpdateSize()
        {
            Height = _bars.Where(b => b.Visible).Sum(b => b.Strip.Height);
        }
    }
}
