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
        private int _splitterPosition = -1;
        private bool _applying;

        public SplitContainerControl()
        {
            _split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
            Panel1 = new SplitGroupPanel { Dock = DockStyle.Fill };
            Panel2 = new SplitGroupPanel { Dock = DockStyle.Fill };
            _split.Panel1.Controls.Add(Panel1);
            _split.Panel2.Controls.Add(Panel2);
            Controls.Add(_split);
            _split.SplitterMoved += (s, e) => { if (!_applying) _splitterPosition = _split.SplitterDistance; };
        }

        public SplitGroupPanel Panel1 { get; }
        public SplitGroupPanel Panel2 { get; }

        /// <summary>True: panels side by side; false: Panel1 above Panel2.</summary>
        public bool Horizontal
        {
            get => _split.Orientation == Orientation.Vertical;
            set
            {
                _split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
                ApplySplitterPosition();
            }
        }

        /// <summary>The size of Panel1 in pixels; kept while the control is resized.</summary>
        public int SplitterPosition
        {
            get => _splitterPosition >= 0 ? _splitterPosition : _split.SplitterDistance;
            set
            {
                _splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        /// <summary>Moves the splitter to SplitterPosition as far as the current size allows.</summary>
        private void ApplySplitterPosition()
        {
            if (_splitterPosition < 0) return;
            int max = (Horizontal ? _split.Width : _split.Height) - _split.SplitterWidth - _split.Panel2MinSize;
            if (max <= _split.Panel1MinSize) return;
            _applying = true;
            try { _split.SplitterDistance = Math.Max(_split.Panel1MinSize, Math.Min(_splitterPosition, max)); }
            finally { _applying = false; }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            ApplySplitterPosition();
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
