/*
 * Shows GarteniaPlotControl on a real form, plots a straight line, and checks the result by
 * driving the control as a user would. Mouse events are raised through reflection on its Skia
 * surface, and pixels are read from the screen or from a saved image. ShowPlot builds every plot
 * the same way: axes first, optional crosshairs, then the data, an autoscale and a refresh. It
 * returns the form, which each test disposes in its finally block. Colour checks look near data
 * coordinates converted to pixels with Plot.GetPixel and allow for antialiasing.
 */
using System.Drawing;
using System.Windows.Forms;
using Entities.Enums;
using Entities.Instructions.InstructionSets.Methods.MethodData;
using Entities.UIBuilder.Graphs;
using ScottPlot;
using Xunit;

namespace CycliLab.Tests
{
    /// <summary>
    /// The graph control of Entities drawn for real: through ScottPlot and the ScottPlot.WinForms /
    /// SkiaSharp.Views stand-ins onto a WinForms form under Xvfb, and saved to an image file.
    /// </summary>
    public class PlotTests
    {
        // A straight line from (0, 0) to (3, 6): the point (1.5, 3) lies on it, (2.5, 1) well below.
        private static readonly double[] _x = [0, 1, 2, 3];
        private static readonly double[] _y = [0, 2, 4, 6];

        private static Bitmap Screenshot(Control control)
        {
            // CopyFromScreen reads whatever is on screen at the control's position, so the control
            // has to be shown and uncovered.
            Bitmap screen = new(control.Width, control.Height);
            using Graphics graphics = Graphics.FromImage(screen);
            graphics.CopyFromScreen(control.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, screen.Size);
            return screen;
        }

        private static (Form form, GarteniaPlotControl plot, ScottPlot.Plottables.Scatter line) ShowPlot(bool crosshairs = false)
        {
            // A fixed 500×400 client area at the screen origin keeps pixel positions stable and
            // the window on screen for screenshots.
            Form form = new() { ClientSize = new System.Drawing.Size(500, 400), StartPosition = FormStartPosition.Manual, Location = new System.Drawing.Point(0, 0) };
            GarteniaPlotControl plot = new() { Dock = DockStyle.Fill };
            form.Controls.Add(plot);
            form.Show();
            // Axes are set before any data; the crosshair test depends on that order.
            plot.SetAxes(DataType.Potential, DataType.Current, DataType.Undefined);
            if (crosshairs) plot.AddCrosshairs();
            // Series 1 on channel 1 with no second Y data, its axis types matching the ones just
            // set.
            DrawData drawData = new(1, _x, _y, []) { DataTypeX = DataType.Potential, DataTypeY = DataType.Current, Channel = 1 };
            List<IPlottable> plottables = plot.PlotDrawData(drawData);
            // AutoScale fits the axes to the line; the Skia surface is then redrawn and queued
            // messages are processed, so pixel lookups match the drawn plot.
            plot.AutoScale();
            plot.SKControl.Refresh();
            Application.DoEvents();
            // The plotting call must yield exactly one Scatter; otherwise the assertions fail the
            // calling test.
            return (form, plot, Assert.IsType<ScottPlot.Plottables.Scatter>(Assert.Single(plottables)));
        }

        /// <summary>
        /// True when a pixel within 2 of the point has the colour (antialiasing blurs the edge).
        /// </summary>
        private static bool ColorNear(Func<int, int, System.Drawing.Color> pixelAt, Pixel point, ScottPlot.Color color)
        {
            // Scans a 5×5 square around the point; each RGB channel must lie within 40 of the
            // target.
            for (int dx = -2; dx <= 2; dx++)
            {
                for (int dy = -2; dy <= 2; dy++)
                {
                    System.Drawing.Color c = pixelAt((int)point.X + dx, (int)point.Y + dy);
                    if (Math.Abs(c.R - color.R) < 40 && Math.Abs(c.G - color.G) < 40 && Math.Abs(c.B - color.B) < 40)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Raises a mouse event on the plot's Skia surface as WinForms would.
        /// </summary>
        private static void Mouse(GarteniaPlotControl plot, string onEvent, MouseButtons button, Pixel pixel)
        {
            // The On… mouse handlers are protected on Control, so they are invoked by reflection
            // with one click and no wheel delta; onEvent must name one that takes MouseEventArgs.
            typeof(Control).GetMethod(onEvent, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                .Invoke(plot.SKControl, [new MouseEventArgs(button, 1, (int)pixel.X, (int)pixel.Y, 0)]);
        }

        /// <summary>
        /// Remembers where the menu was asked for, then shows the control's own menu.
        /// </summary>
        private sealed class RecordingMenu(IPlotMenu menu) : IPlotMenu
        {
            /// <summary>
            /// Stays null until ShowContextMenu is called.
            /// </summary>
            public Pixel? ShownAt;
            /// <summary>
            /// Every member except ShowContextMenu passes straight through to the wrapped menu.
            /// </summary>
            public List<ContextMenuItem> ContextMenuItems => menu.ContextMenuItems;
            public void Add(string Label, Action<ScottPlot.Plot> action) => menu.Add(Label, action);
            public void AddSeparator() => menu.AddSeparator();
            public void Clear() => menu.Clear();
            public void Reset() => menu.Reset();
            public void ShowContextMenu(Pixel pixel)
            {
                ShownAt = pixel;
                menu.ShowContextMenu(pixel);
            }
        }

        [Fact]
        public void LeftDragZoomsToTheDraggedRectangle()
        {
            (Form form, GarteniaPlotControl plot, _) = ShowPlot();
            try
            {
                // Data coordinates become pixels under the current autoscale; the drag runs from
                // (0.5, 1) to (1.5, 3) by way of a midpoint move.
                Pixel from = plot.Plot.GetPixel(new Coordinates(0.5, 1));
                Pixel to = plot.Plot.GetPixel(new Coordinates(1.5, 3));
                Mouse(plot, "OnMouseDown", MouseButtons.Left, from);
                Mouse(plot, "OnMouseMove", MouseButtons.Left, new Pixel((from.X + to.X) / 2, (from.Y + to.Y) / 2));
                Mouse(plot, "OnMouseMove", MouseButtons.Left, to);
                Mouse(plot, "OnMouseUp", MouseButtons.Left, to);

                // Limits are compared to one decimal place because pixel rounding shifts them
                // slightly.
                Assert.Equal(0.5, plot.Plot.Axes.Bottom.Min, 1);
                Assert.Equal(1.5, plot.Plot.Axes.Bottom.Max, 1);
                Assert.Equal(1, plot.Plot.Axes.Left.Min, 1);
                Assert.Equal(3, plot.Plot.Axes.Left.Max, 1);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void CrosshairAddedBeforeTheDataSnapsToTheSeriesInItsColour()
        {
            (Form form, GarteniaPlotControl plot, ScottPlot.Plottables.Scatter line) = ShowPlot(crosshairs: true);
            try
            {
                // Hovers at (1, 2), a point on the line, with no button held.
                Mouse(plot, "OnMouseMove", MouseButtons.None, plot.Plot.GetPixel(new Coordinates(1, 2)));

                var crosshair = plot.Plot.PlottableList.OfType<ScottPlot.Plottables.Crosshair>().Single();
                Assert.True(crosshair.IsVisible);
                // The horizontal line takes the series' marker colour.
                Assert.Equal(line.MarkerColor, crosshair.HorizontalLine.LineColor);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void RightClickOpensTheMenuWhereClicked()
        {
            (Form form, GarteniaPlotControl plot, _) = ShowPlot();
            try
            {
                RecordingMenu menu = new(plot.Menu);
                plot.Menu = menu;
                Pixel near = plot.Plot.GetPixel(new Coordinates(2, 2));
                // Truncated to whole pixels because the mouse event carries ints; this lets the
                // recorded point compare exactly.
                Pixel at = new((int)near.X, (int)near.Y);
                Mouse(plot, "OnMouseDown", MouseButtons.Right, at);
                Mouse(plot, "OnMouseUp", MouseButtons.Right, at);

                Assert.Equal(at, menu.ShownAt);
                // The wrapped menu is the control's own, so its items include Scale Manually.
                Assert.Contains(menu.ContextMenuItems, item => item.Label == "Scale Manually");
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void DrawDataTakesPlotTypeAndLegendFromItsAxesAndTags()
        {
            DrawData drawData = new(7, _x, _y, _y) { DataTypeX = DataType.Time, DataTypeY = DataType.Current, DataTypeY2 = DataType.Potential, Identifier = "A", Channel = 2 };

            // With Time on X the plot type is Signal; the Y legend joins identifier, channel and Y
            // type.
            Assert.Equal(PlotType.Signal, drawData.PlotType);
            Assert.Equal("A : Channel: 2 (Current)", drawData.LegendY);
        }

        [Fact]
        public void SaveImageAsWritesThePlottedLine()
        {
            (Form form, GarteniaPlotControl plot, ScottPlot.Plottables.Scatter line) = ShowPlot();
            string file = Path.Combine(Path.GetTempPath(), $"plot-{Guid.NewGuid():N}.png");
            try
            {
                // The saved image has the control's width, so its pixels line up with
                // plot.Plot.GetPixel.
                plot.SaveImageAs(GraphFileExtension.PNG, file);

                using Bitmap image = new(file);
                Assert.Equal(plot.Width, image.Width);
                // (1.5, 3) lies on the line, so a nearby pixel has its colour; (2.5, 1) lies well
                // below it.
                Assert.True(ColorNear(image.GetPixel, plot.Plot.GetPixel(new Coordinates(1.5, 3)), line.LineColor));
                Assert.False(ColorNear(image.GetPixel, plot.Plot.GetPixel(new Coordinates(2.5, 1)), line.LineColor));
            }
            finally
            {
                form.Dispose();
                File.Delete(file);
            }
        }

        [Fact]
        public void DetachedLegendShowsTheSeriesAndAClickHidesIt()
        {
            (Form form, GarteniaPlotControl plot, ScottPlot.Plottables.Scatter line) = ShowPlot();
            plot.DetachLegend();
            // DetachLegend opens a separate form, found by its title and disposed with the main
            // form.
            Form legendForm = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Detached Legend");
            try
            {
                Control legend = legendForm.Controls[0];
                // Paints the legend before the screenshot.
                legend.Refresh();
                using Paint paint = Paint.NewDisposablePaint();
                // Recomputes the legend layout at the detached control's size to locate the first
                // symbol and label.
                LegendLayout layout = plot.Plot.Legend.GetLayout(new PixelSize(legend.Width, legend.Height), paint);
                using (Bitmap screen = Screenshot(legend))
                {
                    // The first series' symbol is drawn in the line colour.
                    Assert.True(ColorNear(screen.GetPixel, layout.SymbolRects[0].Center, line.LineColor));
                }

                Pixel label = layout.LabelRects[0].Center;
                // A click at the label's centre hides the series.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                    .Invoke(legend, [new MouseEventArgs(MouseButtons.Left, 1, (int)label.X, (int)label.Y, 0)]);

                Assert.False(line.IsVisible);
            }
            finally
            {
                legendForm.Dispose();
                form.Dispose();
            }
        }
    }
}
