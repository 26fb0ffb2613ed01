/*
 * The "Change Graph Visuals" dialog of a plot control. The grid on top lists the legend entries
 * and recolours a series as soon as a colour is picked. Below, the line pattern and marker shape
 * for series on the left and on the right y axis are chosen; OK makes them the plot control's
 * style for new series and restyles the series already plotted on that axis.
 */
using Entities.Enums;
using Entities.UIBuilder.Graphs.GraphSettings;
using Entities.UIBuilder.Graphs.GraphSettings.Enums;

namespace Entities.UIBuilder.Graphs
{
    /// <summary>
    /// Shows a modal dialog for one plot control and hands the chosen line and marker styles back
    /// to it. The constructor fills four drop-down lists from two fixed enum arrays and selects the
    /// plot's current styles in them. Each list item stands at the same index as its value in the
    /// array, so choices go back and forth by position alone. When the dialog closes with OK,
    /// ApplyStyles writes the chosen values to the plot and restyles its existing series. Colour
    /// changes made in the legend grid take effect at once and are not undone by Cancel.
    /// </summary>
    public class GraphSettingsForm : Form
    {
        private readonly GarteniaPlotControl _plot;
        private readonly ComboBox _linePatternLeft = NewComboBox();
        private readonly ComboBox _linePatternRight = NewComboBox();
        private readonly ComboBox _markerShapeLeft = NewComboBox();
        private readonly ComboBox _markerShapeRight = NewComboBox();
        /// <summary>
        /// The enum's values are taken once, in a fixed order, and that order is the item order of
        /// the lists.
        /// </summary>
        private static readonly Pattern[] _patterns = Enum.GetValues(typeof(Pattern)).Cast<Pattern>().ToArray();
        private static readonly ScottPlot.MarkerShape[] _markerShapes = Enum.GetValues(typeof(ScottPlot.MarkerShape)).Cast<ScottPlot.MarkerShape>().ToArray();

        public GraphSettingsForm(GarteniaPlotControl plot)
        {
            _plot = plot;
            Text = "Change Graph Visuals";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(420, 420);

            LineColorLegendGridControl legendGrid = new() { Dock = DockStyle.Fill };
            legendGrid.Initialize(plot);

            foreach (Pattern pattern in _patterns)
            {
                // Patterns show their description text and marker shapes show their names; only
                // each item's position links it back to its value.
                _linePatternLeft.Items.Add(EnumHelper.GetEnumDescription(pattern));
                _linePatternRight.Items.Add(EnumHelper.GetEnumDescription(pattern));
            }
            foreach (ScottPlot.MarkerShape shape in _markerShapes)
            {
                _markerShapeLeft.Items.Add(shape.ToString());
                _markerShapeRight.Items.Add(shape.ToString());
            }
            // Each list selects the index of the plot's current style in the matching array.
            _linePatternLeft.SelectedIndex = Array.IndexOf(_patterns, plot.LinePatternLeft);
            _linePatternRight.SelectedIndex = Array.IndexOf(_patterns, plot.LinePatternRight);
            _markerShapeLeft.SelectedIndex = Array.IndexOf(_markerShapes, plot.MarkerShapeLeft);
            _markerShapeRight.SelectedIndex = Array.IndexOf(_markerShapes, plot.MarkerShapeRight);

            // The first column holds the row captions and the other two hold the left-axis and
            // right-axis lists; row 0 is the header.
            TableLayoutPanel styles = new() { ColumnCount = 3, AutoSize = true, Dock = DockStyle.Bottom, Padding = new Padding(6) };
            styles.Controls.Add(new Label { Text = "", AutoSize = true }, 0, 0);
            styles.Controls.Add(new Label { Text = "Left axis", AutoSize = true }, 1, 0);
            styles.Controls.Add(new Label { Text = "Right axis", AutoSize = true }, 2, 0);
            styles.Controls.Add(new Label { Text = "Line pattern", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            styles.Controls.Add(_linePatternLeft, 1, 1);
            styles.Controls.Add(_linePatternRight, 2, 1);
            styles.Controls.Add(new Label { Text = "Marker shape", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 2);
            styles.Controls.Add(_markerShapeLeft, 1, 2);
            styles.Controls.Add(_markerShapeRight, 2, 2);

            Button ok = new() { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // With right-to-left flow, Cancel is added first and sits rightmost, with OK to its
            // left.
            FlowLayoutPanel buttons = new() { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Bottom };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);

            // Docked controls added later are laid out first, so the buttons sit at the very
            // bottom with the styles above them, and the legend grid fills the rest.
            Controls.Add(legendGrid);
            Controls.Add(styles);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            // The styles are applied only after the dialog has closed with OK; Cancel or the close
            // box leaves them unchanged.
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK)
                {
                    ApplyStyles();
                }
            };
        }

        private static ComboBox NewComboBox()
        {
            // A drop-down list allows no typed text, so a selection is always one of the filled
            // items.
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
        }

        private void ApplyStyles()
        {
            // The plot keeps these values for series plotted later; the loop below restyles the
            // series that are already plotted.
            _plot.LinePatternLeft = _patterns[_linePatternLeft.SelectedIndex];
            _plot.LinePatternRight = _patterns[_linePatternRight.SelectedIndex];
            _plot.MarkerShapeLeft = _markerShapes[_markerShapeLeft.SelectedIndex];
            _plot.MarkerShapeRight = _markerShapes[_markerShapeRight.SelectedIndex];

            foreach (ScottPlot.IPlottable plottable in _plot.Plot.PlottableList)
            {
                // Only scatter and SignalXY series are restyled, and the line and marker casts
                // below depend on this filter.
                if (plottable is not (ScottPlot.Plottables.Scatter or ScottPlot.Plottables.SignalXY))
                {
                    continue;
                }
                // A series on the plot's right y axis takes the right-axis styles, and a series on
                // any other y axis takes the left-axis styles.
                bool right = plottable.Axes.YAxis == _plot.Plot.Axes.Right;
                ((ScottPlot.IHasLine)plottable).LinePattern = PatternExtensions.GetLinePattern(right ? _plot.LinePatternRight : _plot.LinePatternLeft);
                ((ScottPlot.IHasMarker)plottable).MarkerShape = right ? _plot.MarkerShapeRight : _plot.MarkerShapeLeft;
            }
            // The plot is redrawn once, after all series have been restyled.
            _plot.Refresh();
        }
    }
}
