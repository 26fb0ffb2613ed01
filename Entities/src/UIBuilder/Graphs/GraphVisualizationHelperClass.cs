/*
 * Carries out the choices of the legend's right-click menu on one series: line pattern, width and
 * colour, and marker shape, size, outline width and colours. The menu item that was clicked is
 * the sender and its text names the choice: a ScottPlot line pattern name, a marker shape name, or
 * one of the relative steps "much thinner" … "much thicker" / "much smaller" … "much bigger",
 * which scale the current value by the factors of the GraphSettings enums. Colours are picked in
 * a colour dialog. Afterwards the plot and the legend window are redrawn.
 */
using Entities.Enums;
using Entities.UIBuilder.Graphs.GraphSettings.Enums;

namespace Entities.UIBuilder.Graphs
{
    internal static class GraphVisualizationHelperClass
    {
        public static void ChangeLinePattern(object? sender, ScottPlot.IPlottable plottable, SkiaSharp.Views.Desktop.SKControl legend, GarteniaPlotControl plot)
        {
            Change<ScottPlot.IHasLine>(plottable, legend, plot,
                line => line.LinePattern = ScottPlot.LinePattern.GetAllPatterns().First(pattern => pattern.Name == MenuText(sender)));
        }

        public static void ChangeLineWidth(object? sender, ScottPlot.IPlottable plottable, SkiaSharp.Views.Desktop.SKControl legend, GarteniaPlotControl plot)
        {
            Change<ScottPlot.IHasLine>(plottable, legend, plot,
                line => line.LineWidth *= WidthExtensions.ConvertToLineWidthCoefficient(MenuChoice<Width>(sender)));
        }

        public static void ChangeLineColor(object? sender, ScottPlot.IPlottable plottable, SkiaSharp.Views.Desktop.SKControl legend, GarteniaPlotControl plot)
        {
            Change<ScottPlot.IHasLine>(plottable, legend, plot,
                line => PickColor(line.LineColor, color => line.LineColor = color));
        }

        public static void ChangeMarkerShape(object? sender, ScottPlot.IPlottable plottable, SkiaSharp.Views.Desktop.SKControl legend, GarteniaPlotControl plot)
        {
            Change<ScottPlot.IHasMarker>(plottable, legend, plot,
                marker => marker.MarkerShape = (ScottPlot.MarkerShape)Enum.Parse(typeof(ScottPlot.MarkerShape), MenuText(sender)));
        }

        public static void ChangeMarkerSize(object? sender, ScottPlot.IPlottable plottable, SkiaSharp.Views.Desktop.SKControl legend, GarteniaPlotControl plot)
        {
            Change<ScottPlot.IHasMarker>(plottable, legend, plot,
                marker => marker.MarkerSize *= SizeExtensions.ConvertToMarkerSizeCoefficient(MenuChoice<GraphSettings.Enums.Size>(sender)));
        }

        public static void ChangeMarkerLineWidth(object? sender, ScottPlot.IPlottable plottable, SkiaSharp.Views.Desktop.SKControl legend, GarteniaPlotControl plot)
        {
            Change<ScottPlot.IHasMarker>(plottable, legend, plot,
                marker => marker.MarkerLineWidth *= WidthExtensions.ConvertToLineWidthCoefficient(MenuChoice<Width>(sender)));
        }

        /// <summary>
        /// Colours the whole marker, fill and outline.
        /// </summary>
        public static void ChangeMarkerColor(object? sender, ScottPlot.IPlottable plottable, SkiaSharp.Views.Desktop.SKControl legend, GarteniaPlotControl plot)
        {
            Change<ScottPlot.IHasMarker>(plottable, legend, plot,
                marker => PickColor(marker.MarkerFillColor, color => marker.MarkerColor = color));
        }

        public static void ChangeMarkerLineColor(object? sender, ScottPlot.IPlottable plottable, SkiaSharp.Views.Desktop.SKControl legend, GarteniaPlotControl plot)
        {
            Change<ScottPlot.IHasMarker>(plottable, legend, plot,
                marker => PickColor(marker.MarkerLineColor, color => marker.MarkerLineColor = color));
        }

        /// <summary>
        /// Applies the change when the series has that kind of style, then redraws the plot and
        /// the legend window.
        /// </summary>
        private static void Change<T>(ScottPlot.IPlottable plottable, SkiaSharp.Views.Desktop.SKControl legend, GarteniaPlotControl plot, Action<T> change)
        {
            if (plottable is T styled)
            {
                change(styled);
            }
            plot.Refresh();
            legend.Invalidate();
        }

        private static string MenuText(object? sender)
        {
            return ((ToolStripItem)sender!).Text;
        }

        /// <summary>
        /// The menu writes the steps in lower case ("much thinner"); the enum descriptions start
        /// with a capital ("Much thinner").
        /// </summary>
        private static T MenuChoice<T>(object? sender) where T : Enum
        {
            string text = MenuText(sender);
            string description = char.ToUpperInvariant(text[0]) + text.Substring(1);
            return (T)EnumHelper.GetEnumValueFromDescriptionWithType(typeof(T), description);
        }

        /// <summary>
        /// Opens a colour dialog on the current colour and applies the colour picked; a
        /// cancelled dialog changes nothing.
        /// </summary>
        private static void PickColor(ScottPlot.Color current, Action<ScottPlot.Color> apply)
        {
            using ColorDialog dialog = new() { Color = current.ToSDColor(), FullOpen = true };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                apply(ScottPlot.Color.FromColor(dialog.Color));
            }
        }
    }
}
