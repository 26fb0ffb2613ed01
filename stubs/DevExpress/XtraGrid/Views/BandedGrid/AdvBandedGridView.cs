// Stands in for the DevExpress banded grid types AdvBandedGridView, GridBand, BandedGridColumn and
// their collections: a table whose columns are grouped under bands, each band's caption drawn in
// a header strip above its columns.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A column that belongs to a band.</summary>
    public class BandedGridColumn : GridColumn
    {
        /// <summary>The band whose Columns hold this column.</summary>
        internal GridBand OwnerBand { get; set; }
    }

    /// <summary>A captioned group of columns.</summary>
    public class GridBand : Component
    {
        private string _caption = "";
        private bool _visible = true;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
        }

        internal AdvBandedGridView View { get; set; }

        public string Caption { get => _caption; set { _caption = value ?? ""; View?.OnBandsChanged(); } }
        public bool Visible { get => _visible; set { _visible = value; View?.OnBandsChanged(); } }
        public GridBandColumnCollection Columns { get; }
    }

    /// <summary>The bands of a view, in display order.</summary>
    public class GridBandCollection : Collection<GridBand>
    {
        private readonly AdvBandedGridView _view;

        internal GridBandCollection(AdvBandedGridView view) { _view = view; }

        public new GridBand Add(GridBand band)
        {
            base.Add(band);
            return band;
        }

        protected override void InsertItem(int index, GridBand item)
        {
            base.InsertItem(index, item);
            item.View = _view;
            _view.OnBandsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            _view.OnBandsChanged();
        }

        protected override void ClearItems()
        {
            foreach (GridBand band in this) band.View = null;
            base.ClearItems();
            _view.OnBandsChanged();
        }
    }

    /// <summary>The columns under one band.</summary>
    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand _band;

        internal GridBandColumnCollection(GridBand band) { _band = band; }

        public new BandedGridColumn Add(BandedGridColumn column)
        {
            base.Add(column);
            return column;
        }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            base.InsertItem(index, item);
            item.OwnerBand = _band;
            _band.View?.OnBandsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].OwnerBand = null;
            base.RemoveItem(index);
            _band.View?.OnBandsChanged();
        }

        protected override void ClearItems()
        {
            foreach (BandedGridColumn column in this) column.OwnerBand = null;
            base.ClearItems();
            _band.View?.OnBandsChanged();
        }
    }

    /// <summary>A table whose columns sit under band captions.</summary>
    public class AdvBandedGridView : GridView
    {
        public AdvBandedGridView()
        {
            Bands = new GridBandCollection(this);
            Table.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Band captions and column captions share the one header row here, each getting half
            // of a height fixed at two text lines. DevExpress draws bands in their own band panel
            // above the column headers.
            Table.ColumnHeadersHeight = 2 * (Table.Font.Height + 8);
            Table.CellPainting += PaintColumnHeader;
            Table.Paint += PaintBandHeaders;
            Table.ColumnWidthChanged += (s, e) => Table.Invalidate();
            Table.Scroll += (s, e) => Table.Invalidate();
        }

        public GridBandCollection Bands { get; }

        internal void OnBandsChanged() => OnColumnsChanged();

        /// <summary>Columns of a band that is hidden are not shown; the others follow band order.</summary>
        internal override List<GridColumn> VisibleColumns()
        {
            List<GridColumn> columns = base.VisibleColumns();
            List<GridBand> bands = Bands.ToList();
            return columns
                .Where(c => !(c is BandedGridColumn b) || b.OwnerBand == null || b.OwnerBand.Visible)
                .Select((c, i) => (c, i))
                .OrderBy(p => p.c is BandedGridColumn b && b.OwnerBand != null ? bands.IndexOf(b.OwnerBand) : -1)
                .ThenBy(p => p.i)
                .Select(p => p.c)
                .ToList();
        }

        /// <summary>Draws a column header in the lower half of the header row, leaving the upper half to the bands.</summary>
        private void PaintColumnHeader(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1 || e.ColumnIndex < 0) return;
            int bandHeight = Table.ColumnHeadersHeight / 2;
            e.PaintBackground(e.CellBounds, false);
            Rectangle text = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y + bandHeight, e.CellBounds.Width - 4, e.CellBounds.Height - bandHeight);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font ?? Table.Font, text, e.CellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.Left);
            e.Handled = true;
        }

        /// <summary>Draws each band's caption across the header cells of its columns.</summary>
        private void PaintBandHeaders(object sender, PaintEventArgs e)
        {
            if (!Table.ColumnHeadersVisible) return;
            int bandHeight = Table.ColumnHeadersHeight / 2;
            // Only a flat list of bands gets caption strips here. A DevExpress GridBand can also
            // hold child bands in its Children, drawn as further rows under the parent's caption.
            foreach (GridBand band in Bands.Where(b => b.Visible))
            {
                Rectangle area = Rectangle.Empty;
                foreach (DataGridViewColumn tableColumn in Table.Columns)
                {
                    if (!(tableColumn.Tag is BandedGridColumn column) || column.OwnerBand != band) continue;
                    Rectangle header = Table.GetCellDisplayRectangle(tableColumn.Index, -1, false);
                    if (header.Width == 0) continue;
                    area = area.IsEmpty ? header : Rectangle.Union(area, header);
                }
                if (area.IsEmpty) continue;
                Rectangle strip = new Rectangle(area.X, area.Y, area.Width, bandHeight);
                using (SolidBrush back = new SolidBrush(Table.ColumnHeadersDefaultCellStyle.BackColor.IsEmpty ? SystemColors.Control : Table.ColumnHeadersDefaultCellStyle.BackColor))
                    e.Graphics.FillRectangle(back, strip);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, strip.X, strip.Y, strip.Width - 1, strip.Height - 1);
                TextRenderer.DrawText(e.Graphics, band.Caption, Table.Font, strip, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
