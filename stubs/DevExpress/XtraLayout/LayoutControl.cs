// Stands in for the DevExpress LayoutControl: a container whose child controls are placed by the
// items of its Root group. Item rectangles are given at the Root's design size; when the control
// is larger or smaller, spans covered only by small items (40 pixels or less across, such as
// buttons and one-line editors) keep their size and the remaining spans stretch or shrink.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    /// <summary>Places its child controls by the layout items of Root.</summary>
    public class LayoutControl : ContainerControl, ISupportInitialize, IStyleController
    {
        /// <summary>Items this size or smaller across keep their size when the layout stretches.</summary>
        private const int FixedSpan = 40;

        /// <summary>Gap between an item's edge and its control.</summary>
        private const int ItemPadding = 2;

        private LayoutControlGroup _root;
        private bool _initializing;
        private readonly List<(Rectangle Line, bool Vertical)> _separators = new List<(Rectangle, bool)>();

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public bool AllowCustomization { get; set; } = true;

        /// <summary>The top group; its Size is the design size of the layout.</summary>
        public LayoutControlGroup Root
        {
            get => _root;
            set
            {
                if (_root != null) _root.Owner = null;
                _root = value;
                if (value != null) value.Owner = this;
                PerformItemLayout();
            }
        }

        public void BeginInit() => _initializing = true;

        public void EndInit()
        {
            _initializing = false;
            PerformItemLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            PerformItemLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformItemLayout();
        }

        /// <summary>Places every item's control (and notes the separators) for the current size.</summary>
        internal void PerformItemLayout()
        {
            if (_initializing || _root == null) return;
            List<(BaseLayoutItem Item, Rectangle Bounds)> items = new List<(BaseLayoutItem, Rectangle)>();
            Collect(_root, Point.Empty, items);
            _separators.Clear();
            if (items.Count == 0) return;

            // The items are centred in the Root's design size; the margin around them stays fixed.
            Rectangle extent = items.Select(i => i.Bounds).Aggregate(Rectangle.Union);
            Size design = _root.Size.IsEmpty ? extent.Size : _root.Size;
            int marginX = Math.Max(0, (design.Width - extent.Right) / 2);
            int marginY = Math.Max(0, (design.Height - extent.Bottom) / 2);
            Rectangle client = ClientRectangle;
            Func<int, int> mapX = SpanMap(items.Select(i => (i.Bounds.Left, i.Bounds.Right)).ToList(), extent.Right, client.Width - 2 * marginX);
            Func<int, int> mapY = SpanMap(items.Select(i => (i.Bounds.Top, i.Bounds.Bottom)).ToList(), extent.Bottom, client.Height - 2 * marginY);

            SuspendLayout();
            try
            {
                foreach ((BaseLayoutItem item, Rectangle bounds) in items)
                {
                    Rectangle placed = Rectangle.FromLTRB(marginX + mapX(bounds.Left), marginY + mapY(bounds.Top), marginX + mapX(bounds.Right), marginY + mapY(bounds.Bottom));
                    if (item is LayoutControlItem controlItem && controlItem.Control != null)
                    {
                        Rectangle content = Rectangle.Inflate(placed, -ItemPadding, -ItemPadding);
                        if (controlItem.TextVisible && controlItem.Text.Length > 0)
                        {
                            int label = (controlItem.TextSize.Width > 0 ? controlItem.TextSize.Width : TextRenderer.MeasureText(controlItem.Text, Font).Width)
                                + (item.Parent?.OptionsItemText.TextToControlDistance ?? 5);
                            content = Rectangle.FromLTRB(content.X + label, content.Y, content.Right, content.Bottom);
                        }
                        controlItem.Control.Bounds = new Rectangle(content.Location, new Size(Math.Max(0, content.Width), Math.Max(0, content.Height)));
                        controlItem.Control.Visible = item.IsShown;
                    }
                    else if (item is SimpleSeparator)
                    {
                        _separators.Add((placed, placed.Height > placed.Width));
                    }
                }
            }
            finally
            {
                ResumeLayout(false);
            }
            Invalidate();
        }

        /// <summary>Gathers the shown items of a group (nested groups' items in the group's coordinates).</summary>
        private static void Collect(LayoutControlGroup group, Point offset, List<(BaseLayoutItem, Rectangle)> items)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                if (!item.IsShown) continue;
                Rectangle bounds = item.Bounds;
                bounds.Offset(offset);
                if (item is LayoutControlGroup inner) Collect(inner, bounds.Location, items);
                else items.Add((item, bounds));
            }
        }

        /// <summary>
        /// Maps a design coordinate (0..designLength) onto 0..actualLength: the spans between item
        /// edges that only small items cover keep their length, the others share what remains in
        /// proportion to their design length.
        /// </summary>
        private static Func<int, int> SpanMap(List<(int Start, int End)> items, int designLength, int actualLength)
        {
            List<int> edges = items.SelectMany(i => new[] { i.Start, i.End }).Append(0).Append(designLength).Distinct().OrderBy(e => e).ToList();
            int flexibleLength = 0, fixedLength = 0;
            bool[] flexible = new bool[edges.Count - 1];
            for (int i = 0; i < flexible.Length; i++)
            {
                int a = edges[i], b = edges[i + 1];
                flexible[i] = items.Any(item => item.Start <= a && item.End >= b && item.End - item.Start > FixedSpan);
                if (flexible[i]) flexibleLength += b - a; else fixedLength += b - a;
            }
            double scale = flexibleLength == 0 ? 1 : Math.Max(0, actualLength - fixedLength) / (double)flexibleLength;
            return x =>
            {
                double position = 0;
                for (int i = 0; i < flexible.Length; i++)
                {
                    int a = edges[i], b = edges[i + 1];
                    if (x <= a) break;
                    position += (Math.Min(x, b) - a) * (flexible[i] ? scale : 1);
                }
                return (int)Math.Round(position);
            };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach ((Rectangle line, bool vertical) in _separators)
            {
                if (line.Width == 0 && line.Height == 0) continue;
                if (vertical) e.Graphics.DrawLine(SystemPens.ControlDark, line.X + line.Width / 2, line.Top, line.X + line.Width / 2, line.Bottom);
                else e.Graphics.DrawLine(SystemPens.ControlDark, line.Left, line.Y + line.Height / 2, line.Right, line.Y + line.Height / 2);
            }
            if (_root == null) return;
            // Labels of items that show their text.
            List<(BaseLayoutItem, Rectangle)> items = new List<(BaseLayoutItem, Rectangle)>();
            Collect(_root, Point.Empty, items);
            foreach ((BaseLayoutItem item, Rectangle _) in items)
            {
                if (item is LayoutControlItem controlItem && controlItem.Control != null && controlItem.TextVisible && controlItem.Text.Length > 0)
                {
                    Rectangle bounds = controlItem.Control.Bounds;
                    int label = (controlItem.TextSize.Width > 0 ? controlItem.TextSize.Width : TextRenderer.MeasureText(controlItem.Text, Font).Width);
                    Rectangle area = new Rectangle(bounds.X - label - (item.Parent?.OptionsItemText.TextToControlDistance ?? 5), bounds.Y, label, bounds.Height);
                    TextRenderer.DrawText(e.Graphics, controlItem.Text, Font, area, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                }
            }
        }
    }
}
