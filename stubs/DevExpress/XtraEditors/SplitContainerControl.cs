// Stands in for the DevExpress SplitContainerControl (with SplitGroupPanel and
// SplitPanelVisibility) on a WinForms SplitContainer: two panels side by side (Horizontal) or
// stacked, a movable splitter, and one panel hidden by PanelVisibility.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Which panels of a split container are shown.</summary>
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>One of the two panels of a SplitContainerControl.</summary>
    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Two panels with a splitter between them.</summary>
    public class SplitContainerControl : UserControl, ISupportInitialize
    {
        private readonly SplitContainer _split;
        private SplitPanelVisibility _panelVisibility = SplitPanelVisibility.Both;

        public SplitContainerControl()
        {
            _split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            _split.Panel1.Controls.Add(Panel1);
            _split.Panel2.Controls.Add(Panel2);
            Controls.Add(_split);
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }

        /// <summary>True: panels side by side; false: Panel1 above Panel2.</summary>
        public bool Horizontal
        {
            get => _split.Orientation == Orientation.Vertical;
            set => _split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        /// <summary>The size of Panel1 in pixels.</summary>
        public int SplitterPosition
        {
            get => _split.SplitterDistance;
            set
            {
                int max = (Horizontal ? _split.Width : _split.Height) - _split.SplitterWidth - 1;
                if (max > 0) _split.SplitterDistance = Math.Max(0, Math.Min(value, max));
            }
        }

        public SplitPanelVisibility PanelVisibility
        {
            get => _panelVisibility;
            set
            {
                _panelVisibility = value;
                _split.Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                _split.Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
