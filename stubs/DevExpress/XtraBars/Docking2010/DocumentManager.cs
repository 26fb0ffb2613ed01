/*
 * Stands in for the DevExpress DocumentManager (with its ViewCollection): the component that puts
 * a document view into a container control. Once both ContainerControl and View are set (and
 * initialization has ended), the view's control fills the container. It raises DocumentActivate
 * whenever the view's active document changes, with null once the last document is closed.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;

namespace DevExpress.XtraBars.Docking2010
{
    public class ViewCollection
    {
        private readonly DocumentManager _manager;
        private readonly List<BaseView> _views = [];

        internal ViewCollection(DocumentManager manager)
        {
            _manager = manager;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                _views.Add(view);
                view.Manager = _manager;
            }
        }
    }

    public class DocumentManager : Component, ISupportInitialize
    {
        private ContainerControl _containerControl;
        private BaseView _view;
        private bool _initializing;

        public DocumentManager()
        {
            ViewCollection = new ViewCollection(this);
        }

        public DocumentManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public event DocumentEventHandler DocumentActivate;

        public ViewCollection ViewCollection { get; }

        public ContainerControl ContainerControl
        {
            get => _containerControl;
            set
            {
                _containerControl = value;
                AttachView();
            }
        }

        public BaseView View
        {
            get => _view;
            set
            {
                _view = value;
                if (value != null)
                {
                    value.Manager = this;
                }
                AttachView();
            }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            AttachView();
        }

        internal void RaiseDocumentActivate(BaseDocument document)
        {
            DocumentActivate?.Invoke(this, new DocumentEventArgs(document));
        }

        private void AttachView()
        {
            if (_initializing || _containerControl == null || _view == null)
            {
                return;
            }
            Control viewControl = _view.ViewControl;
            if (viewControl.Parent != _containerControl)
            {
                viewControl.Dock = DockStyle.Fill;
                _containerControl.Controls.Add(viewControl);
            }
        }
    }
}
