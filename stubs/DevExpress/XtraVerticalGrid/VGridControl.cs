// Stands in for DevExpress.XtraVerticalGrid.VGridControl (with VGridOptionsView): a vertical
// property grid. Each row gets a header (category rows a collapsible bar) and, for each cell of a
// MultiEditorRow, a real in-place editor built from the cell's RowEdit, as a child of the grid.
// The editor shows the cell's Value; user edits raise the repository item's events with the
// editor as sender and are stored back into the cell.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>View settings of a vertical grid.</summary>
    public class VGridOptionsView
    {
        private readonly VGridControl _grid;
        private bool _showCaption;

        internal VGridOptionsView(VGridControl grid) { _grid = grid; }

        public bool ShowCaption { get => _showCaption; set { _showCaption = value; _grid.RowsChanged(); } }
    }

    /// <summary>A grid showing one record as rows: a header column and a value column of in-place editors.</summary>
    public class VGridControl : EditorContainer
    {
        private const int DefaultRowHeight = 22;
        private const int IndentPerLevel = 12;

        private readonly Dictionary<RowProperties, BaseEdit> _editors = new Dictionary<RowProperties, BaseEdit>();
        private readonly Dictionary<RowProperties, Label> _valueLabels = new Dictionary<RowProperties, Label>();
        private readonly Dictionary<BaseRow, Label> _headers = new Dictionary<BaseRow, Label>();
        private readonly Label _captionLabel;
        private string _caption = "";
        private int _recordWidth = 100;
        private int _rowHeaderWidth = 100;
        private int _initCount;
        private bool _inLayout;

        public VGridControl()
        {
            Rows = new VGridRows(this, null);
            OptionsView = new VGridOptionsView(this);
            AutoScroll = true;
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            _captionLabel = new Label { TextAlign = ContentAlignment.MiddleCenter, BackColor = SystemColors.ControlLight, Visible = false };
            _captionLabel.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(_captionLabel);
        }

        public VGridRows Rows { get; }
        public VGridOptionsView OptionsView { get; }

        public string Caption { get => _caption; set { _caption = value ?? ""; RowsChanged(); } }
        public int RecordWidth { get => _recordWidth; set { _recordWidth = Math.Max(1, value); RowsChanged(); } }
        public int RowHeaderWidth { get => _rowHeaderWidth; set { _rowHeaderWidth = Math.Max(1, value); RowsChanged(); } }

        /// <summary>The row with that name at any depth (the very object added), or null.</summary>
        public BaseRow GetRowByName(string name) => AllRows(Rows).FirstOrDefault(r => r.Name == name);

        /// <summary>The in-place editor of a cell (created when the row is laid out), or null.</summary>
        public BaseEdit GetCellEditor(RowProperties cell) => _editors.TryGetValue(cell, out BaseEdit editor) ? editor : null;

        /// <summary>Commits the value being edited in the active editor to its cell.</summary>
        public void PostEditor()
        {
            foreach (KeyValuePair<RowProperties, BaseEdit> pair in _editors)
            {
                if (!pair.Value.ContainsFocus) continue;
                pair.Value.CommitText();
                pair.Key.SetValueFromEditor(pair.Value.EditValue);
            }
        }

        public override void BeginInit() => _initCount++;

        public override void EndInit()
        {
            if (_initCount > 0) _initCount--;
            RowsChanged();
        }

        /// <summary>A row, cell set or collection changed: lay the rows out again.</summary>
        internal void RowsChanged()
        {
            if (_initCount > 0 || _inLayout || IsDisposed || Rows == null || _captionLabel == null) return;
            LayoutRows();
        }

        /// <summary>A cell's Value was set by code: show it in its editor or label.</summary>
        internal void CellValueSet(RowProperties cell)
        {
            if (_editors.TryGetValue(cell, out BaseEdit editor)) editor.LoadValue(cell.Value);
            if (_valueLabels.TryGetValue(cell, out Label label)) label.Text = CellText(cell);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RowsChanged();
        }

        private static IEnumerable<BaseRow> AllRows(IEnumerable<BaseRow> rows)
        {
            foreach (BaseRow row in rows)
            {
                yield return row;
                foreach (BaseRow child in AllRows(row.ChildRows)) yield return child;
            }
        }

        private static string CellText(RowProperties cell)
            => cell.RowEdit != null ? cell.RowEdit.GetDisplayText(cell.Value) : cell.Value?.ToString() ?? "";

        private void LayoutRows()
        {
            _inLayout = true;
            SuspendLayout();
            try
            {
                var inTree = new HashSet<object>();
                foreach (BaseRow row in AllRows(Rows))
                {
                    inTree.Add(row);
                    if (row is MultiEditorRow multi) foreach (MultiEditorRowProperties cell in multi.PropertiesCollection) inTree.Add(cell);
                }
                RemoveStale(_editors, inTree);
                RemoveStale(_valueLabels, inTree);
                RemoveStale(_headers, inTree);
                foreach (Control c in _editors.Values.Cast<Control>().Concat(_valueLabels.Values).Concat(_headers.Values)) c.Visible = false;

                int width = Math.Max(40, ClientSize.Width);
                int headerWidth = width * _rowHeaderWidth / (_rowHeaderWidth + _recordWidth);
                int y = AutoScrollPosition.Y;
                _captionLabel.Visible = OptionsView.ShowCaption;
                if (OptionsView.ShowCaption)
                {
                    _captionLabel.Text = _caption;
                    _captionLabel.Bounds = new Rectangle(0, y, width, DefaultRowHeight);
                    y += DefaultRowHeight;
                }
                foreach (BaseRow row in Rows) y = LayoutRow(row, 0, y, width, headerWidth);
                AutoScrollMinSize = new Size(0, y - AutoScrollPosition.Y);
            }
            finally
            {
                ResumeLayout();
                _inLayout = false;
            }
        }

        private void RemoveStale<TKey, TControl>(Dictionary<TKey, TControl> map, HashSet<object> keep) where TControl : Control
        {
            foreach (TKey key in map.Keys.Where(k => !keep.Contains(k)).ToList())
            {
                TControl control = map[key];
                map.Remove(key);
                Controls.Remove(control);
                control.Dispose();
            }
        }

        /// <summary>Places a visible row (and, when expanded, its children) at y; returns the y below it.</summary>
        private int LayoutRow(BaseRow row, int level, int y, int width, int headerWidth)
        {
            if (!row.Visible) return y;
            int height = row.Height > 0 ? row.Height : DefaultRowHeight;
            int indent = level * IndentPerLevel;
            Label header = GetHeader(row);
            header.Visible = true;
            if (row is CategoryRow)
            {
                header.Text = (row.Expanded ? "▾ " : "▸ ") + row.HeaderText;
                header.Bounds = new Rectangle(indent, y, width - indent, height);
            }
            else
            {
                header.Text = row.HeaderText;
                header.Bounds = new Rectangle(indent, y, Math.Max(1, headerWidth - indent), height);
                if (row is MultiEditorRow multi) LayoutCells(multi, y, height, headerWidth, width);
            }
            y += height;
            if (row.Expanded)
            {
                foreach (BaseRow child in row.ChildRows) y = LayoutRow(child, level + 1, y, width, headerWidth);
            }
            return y;
        }

        /// <summary>Shares the value area among the row's cells by their CellWidth.</summary>
        private void LayoutCells(MultiEditorRow row, int y, int height, int left, int width)
        {
            var cells = row.PropertiesCollection.ToList();
            if (cells.Count == 0) return;
            int totalWeight = cells.Sum(c => Math.Max(1, c.CellWidth));
            int available = Math.Max(1, width - left);
            int x = left;
            for (int i = 0; i < cells.Count; i++)
            {
                MultiEditorRowProperties cell = cells[i];
                int cellWidth = i == cells.Count - 1 ? left + available - x : available * Math.Max(1, cell.CellWidth) / totalWeight;
                var bounds = new Rectangle(x, y, Math.Max(1, cellWidth - 1), height - 1);
                x += cellWidth;
                if (cell.AllowEdit && cell.RowEdit != null)
                {
                    // Every editable cell keeps its own child editor control here, built once and
                    // left visible beside the others. The DevExpress grid instead paints cell
                    // values itself and creates an in-place editor only for the cell being edited.
                    BaseEdit editor = GetEditor(cell);
                    editor.Bounds = bounds;
                    editor.Visible = true;
                }
                else
                {
                    Label label = GetValueLabel(cell);
                    label.Text = CellText(cell);
                    label.Bounds = bounds;
                    label.Visible = true;
                }
            }
        }

        private Label GetHeader(BaseRow row)
        {
            if (_headers.TryGetValue(row, out Label header)) return header;
            bool category = row is CategoryRow;
            header = new Label
            {
                AutoEllipsis = true,
                TextAlign = ContentAlignment.MiddleLeft,
                BackColor = category ? SystemColors.ControlLight : SystemColors.Control,
                Font = category ? new Font(Font, FontStyle.Bold) : Font,
                BorderStyle = BorderStyle.None,
            };
            if (category) header.Click += (s, e) => row.Expanded = !row.Expanded;
            header.DoubleClick += (s, e) => OnDoubleClick(e);
            _headers[row] = header;
            Controls.Add(header);
            return header;
        }

        private Label GetValueLabel(RowProperties cell)
        {
            if (_valueLabels.TryGetValue(cell, out Label label)) return label;
            label = new Label { AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.Window };
            label.DoubleClick += (s, e) => OnDoubleClick(e);
            _valueLabels[cell] = label;
            Controls.Add(label);
            return label;
        }

        /// <summary>The cell's in-place editor, built from its RowEdit (again if RowEdit was replaced).</summary>
        private BaseEdit GetEditor(RowProperties cell)
        {
            if (_editors.TryGetValue(cell, out BaseEdit editor))
            {
                if (editor.Properties == cell.RowEdit) return editor;
                _editors.Remove(cell);
                Controls.Remove(editor);
                editor.Dispose();
            }
            editor = cell.RowEdit.CreateEditor();
            editor.LoadValue(cell.Value);
            // Each change of the editor's value is stored into the cell at once in this stub. In
            // DevExpress, an edit reaches the cell only when the editor posts its value, for
            // example when it closes or when PostEditor is called.
            editor.EditValueChanged += (s, e) => cell.SetValueFromEditor(editor.EditValue);
            _editors[cell] = editor;
            Controls.Add(editor);
            return editor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _editors.Clear();
            base.Dispose(disposing);
        }
    }
}
