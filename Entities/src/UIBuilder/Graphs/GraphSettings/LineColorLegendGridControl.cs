/*
 * Lists a plot's legend entries, label and line colour, in a grid and writes colours the user
 * picks back into the legend. Table row n stands for legend item n, so the grid and the legend
 * must keep the same order.
 */
using ScottPlot;
using System.Data;

namespace Entities.UIBuilder.Graphs.GraphSettings
{
    public partial class LineColorLegendGridControl : UserControl
    {
        private DataTable _dataTable = new DataTable();
        private GarteniaPlotControl? _plot = null;

        public LineColorLegendGridControl()
        {
            _dataTable.Clear();
            InitializeComponent();
            GridControl.DataSource = _dataTable;
            // Must follow InitializeComponent, because the table's columns are copied from the
            // grid view's columns, Item and Color.
            InitializeDataTable();
        }

        public void Initialize(GarteniaPlotControl plot)
        {
            _plot = plot;
            LegendItem[] items = _plot.Plot.Legend.GetItems();
            int i = 0;
            foreach (var item in items)
            {
                _dataTable.Rows.Add();
                _dataTable.Rows[i][0] = item.LabelText;
                // ScottPlot holds the colour as packed ARGB; the cast turns it into the int that
                // System.Drawing.Color.FromArgb takes.
                _dataTable.Rows[i][1] = System.Drawing.Color.FromArgb((int) item.LineColor.ARGB);
                i++;
            }

            GridControl.DataSource = _dataTable;
        }

        private void InitializeDataTable()
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in GridView.Columns)
            {
                _dataTable.Columns.Add(column.FieldName, typeof(object));
            }
        }

        private void ColorEdit_ColorChanged(object? sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.ColorEdit colorEdit && _plot != null)
            {
                ScottPlot.Color selectedColor = ScottPlot.Color.FromColor(colorEdit.Color);
                LegendItem[] items = _plot!.Plot.Legend.GetItems();
                // The focused row handle is used directly as the legend index, which holds because
                // sorting, grouping and filtering are turned off on both grid columns.
                int focusedRowHandle = GridView.FocusedRowHandle;
                items[focusedRowHandle].LineColor = selectedColor;
                items[focusedRowHandle].MarkerColor = selectedColor;
            }

            _plot?.Refresh();
        }
    }
}
