// Stands in for the DevExpress LayoutView, the card view of a GridControl: one card per row,
// drawn from the template card (each column's field at its place, rows of fields whose columns
// are hidden closed up), captioned by CardCaptionFormat, coloured per card and per field value
// through CustomCardStyle and CustomFieldValueStyle, laid out in rows that wrap, and hit-tested
// by CalcHitInfo.
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraLayout;

namespace DevExpress.XtraGrid.Views.Layout
{
    /// <summary>Shows each row as a card.</summary>
    public class LayoutView : ColumnView
    {
        private const int CardPadding = 4;

        private readonly CardPanel _panel;
        private LayoutViewCard _templateCard;
        private Size _cardMinSize;
        private int _cardHorzInterval = 2;
        private int _cardVertInterval = 2;
        private string _cardCaptionFormat = "";

        /// <summary>The fields shown on every card, in card coordinates (hidden rows closed up), and the card size.</summary>
        private List<(LayoutViewField Field, Rectangle Bounds)> _fields = new List<(LayoutViewField, Rectangle)>();
        private Size _cardSize;
        private List<Rectangle> _cards = new List<Rectangle>();

        public LayoutView()
        {
            Appearance = new LayoutViewAppearances((s, e) => InvalidateDisplay());
            OptionsView = new LayoutViewOptionsView(InvalidateLayout);
            _panel = new CardPanel(this);
        }

        public LayoutViewAppearances Appearance { get; }
        public LayoutViewPrintAppearances AppearancePrint { get; } = new LayoutViewPrintAppearances();
        public LayoutViewOptionsBehavior OptionsBehavior { get; } = new LayoutViewOptionsBehavior();
        public LayoutViewOptionsHeaderPanel OptionsHeaderPanel { get; } = new LayoutViewOptionsHeaderPanel();
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public LayoutViewOptionsView OptionsView { get; }

        /// <summary>The card caption; "{FieldName}" is replaced by the row's value of that field, "{0}" by the card number.</summary>
        public string CardCaptionFormat { get => _cardCaptionFormat; set { _cardCaptionFormat = value ?? ""; InvalidateDisplay(); } }
        public int CardHorzInterval { get => _cardHorzInterval; set { _cardHorzInterval = value; InvalidateLayout(); } }
        public int CardVertInterval { get => _cardVertInterval; set { _cardVertInterval = value; InvalidateLayout(); } }
        public Size CardMinSize { get => _cardMinSize; set { _cardMinSize = value; InvalidateLayout(); } }

        /// <summary>The card whose items place the fields on every card.</summary>
        public LayoutViewCard TemplateCard { get => _templateCard; set { _templateCard = value; InvalidateLayout(); } }

        /// <summary>Raised for each card drawn: the handler may change the card's colours.</summary>
        public event LayoutViewCardStyleEventHandler CustomCardStyle;

        /// <summary>Raised for each field value drawn: the handler may change its colours.</summary>
        public event LayoutViewFieldValueStyleEventHandler CustomFieldValueStyle;

        internal override Control DisplayControl => _panel;

        /// <summary>What is under a point given in the GridControl's coordinates.</summary>
        public LayoutViewHitInfo CalcHitInfo(Point pt)
        {
            Point point = GridControl == null ? pt : _panel.PointToClient(GridControl.PointToScreen(pt));
            point.Offset(-_panel.AutoScrollPosition.X, -_panel.AutoScrollPosition.Y);
            for (int rowHandle = 0; rowHandle < _cards.Count; rowHandle++)
            {
                Rectangle card = _cards[rowHandle];
                if (!card.Contains(point)) continue;
                // The hit card is a new LayoutViewCard made on each call that carries only the
                // card's caption text, with none of its items or bounds. In DevExpress, HitCard
                // gives the card object the view itself lays out.
                LayoutViewCard hitCard = new LayoutViewCard { Text = GetCardCaption(rowHandle) };
                if (point.Y < card.Y + CaptionHeight) return new LayoutViewHitInfo(LayoutViewHitTest.CardCaption, rowHandle, hitCard);
                foreach ((LayoutViewField field, Rectangle bounds) in _fields)
                {
                    Rectangle placed = FieldBounds(card, bounds);
                    if (!placed.Contains(point)) continue;
                    bool onLabel = field.TextVisible && point.X < ValueBounds(field, placed).X;
                    return new LayoutViewHitInfo(onLabel ? LayoutViewHitTest.FieldCaption : LayoutViewHitTest.FieldValue, rowHandle, hitCard);
                }
                return new LayoutViewHitInfo(LayoutViewHitTest.CardEmptySpace, rowHandle, hitCard);
            }
            return new LayoutViewHitInfo(LayoutViewHitTest.ViewEmptySpace, InvalidRowHandle, null);
        }

        internal override void RefreshData()
        {
            if (IsUpdatingData) return;
            BuildRows();
            InvalidateLayout();
        }

        internal override void OnColumnsChanged() => InvalidateLayout();

        internal override void InvalidateDisplay() => _panel.Invalidate();

        private int CaptionHeight => _panel.Font.Height + 6;

        /// <summary>Works out the shown fields, the card size and every card's place, then redraws.</summary>
        private void InvalidateLayout()
        {
            if (_panel == null) return;
            BuildCardTemplate();
            _cards = new List<Rectangle>(RowCount);
            int width = Math.Max(_panel.ClientSize.Width, _cardSize.Width + 2 * _cardHorzInterval);
            bool singleColumn = OptionsView.ViewMode == LayoutViewMode.Column || OptionsView.ViewMode == LayoutViewMode.SingleRecord;
            bool singleRow = OptionsView.ViewMode == LayoutViewMode.Row;
            int perRow = singleColumn ? 1 : singleRow ? Math.Max(1, RowCount)
                : Math.Max(1, (width - _cardHorzInterval) / (_cardSize.Width + _cardHorzInterval));
            int rowWidth = Math.Min(perRow, Math.Max(1, RowCount)) * (_cardSize.Width + _cardHorzInterval) + _cardHorzInterval;
            int left = OptionsView.CardsAlignment == CardsAlignment.Near ? 0
                : OptionsView.CardsAlignment == CardsAlignment.Far ? Math.Max(0, width - rowWidth)
                : Math.Max(0, (width - rowWidth) / 2);
            for (int i = 0; i < RowCount; i++)
            {
                int column = i % perRow, row = i / perRow;
                _cards.Add(new Rectangle(
                    left + _cardHorzInterval + column * (_cardSize.Width + _cardHorzInterval),
                    _cardVertInterval + row * (_cardSize.Height + _cardVertInterval),
                    _cardSize.Width, _cardSize.Height));
            }
            Rectangle extent = _cards.Aggregate(Rectangle.Empty, (a, b) => a.IsEmpty ? b : Rectangle.Union(a, b));
            _panel.AutoScrollMinSize = new Size(extent.Right + _cardHorzInterval, extent.Bottom + _cardVertInterval);
            _panel.Invalidate();
        }

        /// <summary>The template card's fields whose columns show, with the rows of hidden fields closed up.</summary>
        private void BuildCardTemplate()
        {
            List<BaseLayoutItem> items = _templateCard?.Items.ToList() ?? new List<BaseLayoutItem>();
            List<LayoutViewField> shown = items.OfType<LayoutViewField>()
                .Where(f => f.IsShown && f.Column != null && f.Column.Visible && Columns.Contains(f.Column))
                .ToList();
            // Without a template card, each visible column gets a field of its own, one per line.
            if (_templateCard == null)
            {
                int y = 0;
                foreach (GridColumn column in VisibleColumns())
                {
                    LayoutViewField field = new LayoutViewField { Location = new Point(0, y), Size = new Size(200, 24), Column = column };
                    shown.Add(field);
                    y += field.Size.Height;
                }
            }
            // Vertical spans that no shown field covers are removed.
            List<(int Top, int Bottom)> spans = shown.Select(f => (f.Location.Y, f.Location.Y + f.Size.Height)).OrderBy(s => s.Item1).ToList();
            int MapY(int y)
            {
                int result = 0, covered = int.MinValue;
                foreach ((int top, int bottom) in spans)
                {
                    int start = Math.Max(top, covered);
                    int end = Math.Min(bottom, y);
                    if (end > start) result += end - start;
                    covered = Math.Max(covered, bottom);
                }
                return result;
            }
            _fields = shown
                .Select(f => (f, new Rectangle(f.Location.X, MapY(f.Location.Y), f.Size.Width, MapY(f.Location.Y + f.Size.Height) - MapY(f.Location.Y))))
                .ToList();
            int contentWidth = _templateCard == null ? 200 : items.Select(i => i.Location.X + i.Size.Width).DefaultIfEmpty(0).Max();
            int contentHeight = _fields.Select(f => f.Bounds.Bottom).DefaultIfEmpty(0).Max();
            _cardSize = new Size(
                Math.Max(_cardMinSize.Width, contentWidth + 2 * CardPadding),
                Math.Max(_cardMinSize.Height, contentHeight + CaptionHeight + 2 * CardPadding));
        }

        private Rectangle FieldBounds(Rectangle card, Rectangle field)
            => new Rectangle(card.X + CardPadding + field.X, card.Y + CaptionHeight + CardPadding + field.Y, field.Width, field.Height);

        /// <summary>The value area of a placed field: right of its label when the label shows.</summary>
        private Rectangle ValueBounds(LayoutViewField field, Rectangle placed)
        {
            if (!field.TextVisible) return placed;
            int label = (field.TextSize.Width > 0 ? field.TextSize.Width : TextRenderer.MeasureText(FieldLabel(field), _panel.Font).Width)
                + (_templateCard?.OptionsItemText ?? OptionsItemText).TextToControlDistance;
            return Rectangle.FromLTRB(Math.Min(placed.Right, placed.X + label), placed.Y, placed.Right, placed.Bottom);
        }

        private static string FieldLabel(LayoutViewField field) => field.Column != null ? field.Column.DisplayCaption + ":" : field.Text;

        /// <summary>The card caption: CardCaptionFormat with the row's values put in.</summary>
        private string GetCardCaption(int rowHandle)
        {
            return Regex.Replace(_cardCaptionFormat, @"\{([^}]+)\}", match =>
            {
                string name = match.Groups[1].Value;
                if (name == "0") return (rowHandle + 1).ToString();
                GridColumn column = Columns.ColumnByFieldName(name);
                object value = GetRowCellValue(rowHandle, name);
                return column != null ? column.GetDisplayText(value) : Convert.ToString(value);
            });
        }

        internal void Paint(Graphics graphics, Rectangle clip)
        {
            graphics.Clear(_panel.BackColor);
            graphics.TranslateTransform(_panel.AutoScrollPosition.X, _panel.AutoScrollPosition.Y);
            clip.Offset(-_panel.AutoScrollPosition.X, -_panel.AutoScrollPosition.Y);
            for (int rowHandle = 0; rowHandle < _cards.Count; rowHandle++)
            {
                if (_cards[rowHandle].IntersectsWith(clip)) PaintCard(graphics, rowHandle, _cards[rowHandle]);
            }
        }

        private void PaintCard(Graphics graphics, int rowHandle, Rectangle card)
        {
            AppearanceObject cardAppearance = new AppearanceObject();
            GridView.CopyAppearance(Appearance.Card, cardAppearance);
            CustomCardStyle?.Invoke(this, new LayoutViewCardStyleEventArgs(rowHandle, cardAppearance));
            Color back = cardAppearance.BackColor.IsEmpty ? SystemColors.Window : cardAppearance.BackColor;
            // The card's text colour is that of its caption; labels and values keep their own.
            Color fore = cardAppearance.ForeColor.IsEmpty ? SystemColors.WindowText : cardAppearance.ForeColor;
            Color border = cardAppearance.BorderColor.IsEmpty ? SystemColors.ControlDark : cardAppearance.BorderColor;
            Font font = cardAppearance.Font ?? _panel.Font;

            using (SolidBrush brush = new SolidBrush(back)) graphics.FillRectangle(brush, card);
            using (Pen pen = new Pen(border, rowHandle == FocusedRowHandle ? 3 : 1)) graphics.DrawRectangle(pen, card.X, card.Y, card.Width - 1, card.Height - 1);
            Rectangle caption = new Rectangle(card.X + CardPadding, card.Y, card.Width - 2 * CardPadding, CaptionHeight);
            using (Font bold = new Font(font, FontStyle.Bold))
                TextRenderer.DrawText(graphics, GetCardCaption(rowHandle), bold, caption, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);

            foreach ((LayoutViewField field, Rectangle bounds) in _fields)
            {
                Rectangle placed = FieldBounds(card, bounds);
                Rectangle value = ValueBounds(field, placed);
                if (field.TextVisible)
                {
                    Rectangle label = Rectangle.FromLTRB(placed.X, placed.Y, value.X, placed.Bottom);
                    TextRenderer.DrawText(graphics, FieldLabel(field), font, label, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }
                GridColumn column = field.Column;
                AppearanceObject valueAppearance = new AppearanceObject();
                GridView.CopyAppearance(Appearance.FieldValue, valueAppearance);
                CustomFieldValueStyle?.Invoke(this, new LayoutViewFieldValueStyleEventArgs(rowHandle, column, valueAppearance));
                Rectangle area = Rectangle.Inflate(value, -1, -1);
                if (!valueAppearance.BackColor.IsEmpty)
                    using (SolidBrush brush = new SolidBrush(valueAppearance.BackColor)) graphics.FillRectangle(brush, area);
                TextFormatFlags align = valueAppearance.TextOptions.HAlignment switch
                {
                    HorzAlignment.Center => TextFormatFlags.HorizontalCenter,
                    HorzAlignment.Far => TextFormatFlags.Right,
                    _ => TextFormatFlags.Left,
                };
                TextRenderer.DrawText(graphics, GetDisplayText(rowHandle, column), valueAppearance.Font ?? font, area,
                    valueAppearance.ForeColor.IsEmpty ? SystemColors.ControlText : valueAppearance.ForeColor, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        internal void OnPanelMouseDown(Point location)
        {
            Point point = new Point(location.X - _panel.AutoScrollPosition.X, location.Y - _panel.AutoScrollPosition.Y);
            int rowHandle = _cards.FindIndex(c => c.Contains(point));
            if (rowHandle >= 0) FocusedRowHandle = rowHandle;
        }

        internal void OnPanelResize() => InvalidateLayout();

        /// <summary>The scrolling surface the cards are drawn on.</summary>
        private sealed class CardPanel : Panel
        {
            private readonly LayoutView _view;

            public CardPanel(LayoutView view)
            {
                _view = view;
                AutoScroll = true;
                BackColor = SystemColors.Control;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            }

            protected override void OnPaint(PaintEventArgs e) => _view.Paint(e.Graphics, e.ClipRectangle);

            protected override void OnResize(EventArgs eventargs)
            {
                base.OnResize(eventargs);
                _view.OnPanelResize();
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                Focus();
                _view.OnPanelMouseDown(e.Location);
            }

            protected override void OnScroll(ScrollEventArgs se)
            {
                base.OnScroll(se);
                Invalidate();
            }
        }
    }
}
