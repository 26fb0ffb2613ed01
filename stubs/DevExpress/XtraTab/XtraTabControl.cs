/*
 * Stands in for the DevExpress XtraTabControl (with its XtraTabPageCollection, TabPageChangedEventArgs,
 * TabPageChangingEventArgs and TabPageChangingEventHandler), built on the WinForms TabControl.
 * Pages switch for real; a change from one page to another raises SelectedPageChanging, naming
 * the page being shown, and a handler that sets Cancel keeps the old page.
 * Padding is the space between the control's edge and each page's content.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; }
    }

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage page) : base(page)
        {
        }

        public bool Cancel { get; set; }
    }

    public class XtraTabPageCollection
    {
        private readonly XtraTabControl _owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            _owner = owner;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                _owner.AddPage(page);
            }
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private Padding _padding;
        private XtraTabPage _pendingSelection;
        private XtraTabPage _currentPage;
        private bool _reverting;
        private bool _initializing;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public event TabPageChangingEventHandler SelectedPageChanging;

        public new XtraTabPageCollection TabPages { get; }

        public BorderStyles BorderStyle { get; set; }

        public new Padding Padding
        {
            get => _padding;
            set
            {
                _padding = value;
                foreach (TabPage page in base.TabPages)
                {
                    page.Padding = value;
                }
            }
        }

        /// <summary>
        /// A page set before it is added to the control (as the designer does) is selected once it
        /// arrives.
        /// </summary>
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value != null && !base.TabPages.Contains(value))
                {
                    _pendingSelection = value;
                    return;
                }
                _pendingSelection = null;
                SelectedTab = value;
            }
        }

        internal void AddPage(XtraTabPage page)
        {
            page.Padding = _padding;
            base.TabPages.Add(page);
            // The first page is selected without every WinForms raising SelectedIndexChanged.
            _currentPage ??= SelectedTab as XtraTabPage;
            if (page == _pendingSelection && !_initializing)
            {
                SelectedTabPage = page;
            }
        }

        /// <summary>
        /// Raised here rather than from Selecting, whose order against the change differs between
        /// WinForms implementations: a cancelled change puts the previous page back.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_reverting)
            {
                return;
            }
            var page = SelectedTab as XtraTabPage;
            if (_currentPage != null && page != _currentPage && base.TabPages.Contains(_currentPage))
            {
                var args = new TabPageChangingEventArgs(page);
                SelectedPageChanging?.Invoke(this, args);
                if (args.Cancel)
                {
                    _reverting = true;
                    try
                    {
                        SelectedTab = _currentPage;
                    }
                    finally
                    {
                        _reverting = false;
                    }
                    return;
                }
            }
            _currentPage = page;
            base.OnSelectedIndexChanged(e);
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            if (_pendingSelection != null && base.TabPages.Contains(_pendingSelection))
            {
                SelectedTabPage = _pendingSelection;
            }
        }
    }
}
