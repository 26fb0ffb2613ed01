/*
 * Stands in for the DevExpress document view base of Docking2010 (BaseView, BaseDocument,
 * DocumentEventArgs, DocumentCancelEventArgs, their handlers and the view's controller). The view
 * keeps its documents in order and tracks which one is active; adding raises DocumentAdded,
 * closing raises DocumentClosing (a handler may cancel) and then removes the document and disposes
 * its control. The layout is saved as this stand-in's own XML (documents in order with caption,
 * control name and which one is active) and restored onto the open documents by reordering them
 * and activating the saved one; XML written by anything else is ignored without an error.
 */
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraBars.Docking2010.Views
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public delegate void DocumentCancelEventHandler(object sender, DocumentCancelEventArgs e);

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(BaseDocument document)
        {
            Document = document;
        }

        public BaseDocument Document { get; }
    }

    public class DocumentCancelEventArgs : DocumentEventArgs
    {
        public DocumentCancelEventArgs(BaseDocument document) : base(document)
        {
        }

        public bool Cancel { get; set; }
    }

    public interface IBaseViewController
    {
        bool Activate(BaseDocument document);

        bool Close(BaseDocument document);

        bool CloseAll();
    }

    public class BaseDocument
    {
        private readonly BaseView _view;
        private string _caption;

        internal BaseDocument(BaseView view, Control control, string caption)
        {
            _view = view;
            Control = control;
            _caption = caption;
        }

        public Control Control { get; }

        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                _view.UpdateCaption(this);
            }
        }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private const string LayoutElement = "TabbedViewLayout";
        private const string DocumentElement = "Document";

        private readonly List<BaseDocument> _documents = [];
        private BaseDocument _activeDocument;
        private bool _changing;

        protected BaseView()
        {
            Controller = new ViewController(this);
        }

        protected BaseView(IContainer container) : this()
        {
            container.Add(this);
        }

        public event DocumentEventHandler DocumentAdded;

        public event DocumentCancelEventHandler DocumentClosing;

        public IBaseViewController Controller { get; }

        internal DocumentManager Manager { get; set; }

        internal IReadOnlyList<BaseDocument> Documents => _documents;

        /// <summary>The control that shows the documents inside the manager's container.</summary>
        internal abstract Control ViewControl { get; }

        internal abstract BaseDocument SelectedDocument { get; }

        internal abstract void ShowDocument(BaseDocument document, int index);

        internal abstract void HideDocument(BaseDocument document);

        internal abstract void SelectDocument(BaseDocument document);

        internal abstract void UpdateCaption(BaseDocument document);

        public BaseDocument AddDocument(Control control, string caption)
        {
            var document = new BaseDocument(this, control, caption);
            _changing = true;
            try
            {
                _documents.Add(document);
                ShowDocument(document, _documents.Count - 1);
            }
            finally
            {
                _changing = false;
            }
            DocumentAdded?.Invoke(this, new DocumentEventArgs(document));
            OnSelectionChanged();
            return document;
        }

        public bool ActivateDocument(Control control)
        {
            BaseDocument document = _documents.FirstOrDefault(d => d.Control == control);
            return document != null && Controller.Activate(document);
        }

        public void SaveLayoutToXml(Stream stream)
        {
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(true), Indent = true };
            using XmlWriter writer = XmlWriter.Create(stream, settings);
            writer.WriteStartDocument();
            writer.WriteStartElement(LayoutElement);
            foreach (BaseDocument document in _documents)
            {
                writer.WriteStartElement(DocumentElement);
                writer.WriteAttributeString("Caption", document.Caption ?? "");
                writer.WriteAttributeString("Name", document.Control.Name ?? "");
                writer.WriteAttributeString("Active", document == _activeDocument ? "true" : "false");
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
        }

        /// <summary>
        /// Saved documents are matched to open ones by caption and control name (by caption alone
        /// when no name matches); matched documents move to the front in the saved order, the
        /// others keep their order behind them.
        /// </summary>
        public void RestoreLayoutFromXml(Stream stream)
        {
            var xml = new XmlDocument();
            try
            {
                xml.Load(stream);
            }
            catch (XmlException)
            {
                return;
            }
            if (xml.DocumentElement?.Name != LayoutElement)
            {
                return;
            }

            var placed = new List<BaseDocument>();
            BaseDocument active = null;
            BaseDocument selectedBefore = SelectedDocument;
            foreach (XmlElement element in xml.DocumentElement.GetElementsByTagName(DocumentElement))
            {
                string caption = element.GetAttribute("Caption");
                string name = element.GetAttribute("Name");
                List<BaseDocument> free = _documents.Where(d => !placed.Contains(d) && d.Caption == caption).ToList();
                BaseDocument document = free.FirstOrDefault(d => d.Control.Name == name) ?? free.FirstOrDefault();
                if (document == null)
                {
                    continue;
                }
                placed.Add(document);
                if (element.GetAttribute("Active") == "true")
                {
                    active = document;
                }
            }

            _changing = true;
            try
            {
                List<BaseDocument> order = placed.Concat(_documents.Except(placed)).ToList();
                for (int index = 0; index < order.Count; index++)
                {
                    if (_documents[index] != order[index])
                    {
                        HideDocument(order[index]);
                        ShowDocument(order[index], index);
                    }
                    _documents.Remove(order[index]);
                    _documents.Insert(index, order[index]);
                }
            }
            finally
            {
                _changing = false;
            }
            if ((active ?? selectedBefore) != null)
            {
                SelectDocument(active ?? selectedBefore);
            }
            OnSelectionChanged();
        }

        /// <summary>Called by the view's control whenever its selected document may have changed.</summary>
        internal void OnSelectionChanged()
        {
            if (_changing)
            {
                return;
            }
            BaseDocument selected = SelectedDocument;
            if (selected != _activeDocument)
            {
                _activeDocument = selected;
                Manager?.RaiseDocumentActivate(selected);
            }
        }

        /// <summary>
        /// Empty in this stub, so documents added during designer initialization show at once,
        /// whereas DevExpress views hold back their layout work until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private bool Activate(BaseDocument document)
        {
            if (!_documents.Contains(document))
            {
                return false;
            }
            SelectDocument(document);
            OnSelectionChanged();
            return true;
        }

        private bool Close(BaseDocument document)
        {
            if (!_documents.Contains(document))
            {
                return false;
            }
            var args = new DocumentCancelEventArgs(document);
            DocumentClosing?.Invoke(this, args);
            if (args.Cancel)
            {
                return false;
            }
            _documents.Remove(document);
            HideDocument(document);
            document.Control.Dispose();
            // No DocumentClosed event follows the removal in this stub; DevExpress views raise one
            // once a document has closed, after DocumentClosing has passed.
            OnSelectionChanged();
            return true;
        }

        private bool CloseAll()
        {
            bool closedAll = true;
            foreach (BaseDocument document in _documents.ToList())
            {
                closedAll &= Close(document);
            }
            return closedAll;
        }

        private sealed class ViewController : IBaseViewController
        {
            private readonly BaseView _view;

            public ViewController(BaseView view)
            {
                _view = view;
            }

            public bool Activate(BaseDocument document) => _view.Activate(document);

            public bool Close(BaseDocument document) => _view.Close(document);

            public bool CloseAll() => _view.CloseAll();
        }
    }
}
