/*
 * Test of the live detail tab: its loop redraws the measurement's plots from its first pass on, off a
 * form, and after the measurement ends; closing the tab through the document manager ends the loop
 * although the device measures on, and opening the tab again draws anew; closing the selected first
 * of two tabs shows the other at once.
 */
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CycliLab.DetailView;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;
using Entities.MeasurementData.MeasurementObjects;
using Entities.UIBuilder.Graphs;
using Xunit;

namespace CycliLab.Tests
{
    public class DetailViewTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "detail-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }

        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        // Waits with the message loop running, as the loop auto-scales through Invoke on the UI thread.
        private static void Pump(int milliseconds)
        {
            for (var watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < milliseconds; Thread.Sleep(20)) Application.DoEvents();
        }

        private static void MouseUp(Control control, MouseButtons button, Point at)
            => typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(button, 1, at.X, at.Y, 0) });

        private static GarteniaPlotControl CurrentPlot(DocumentManagerControl documents)
            => Field<GarteniaPlotControl>(Field<Dictionary<string, DetailViewControl>>(documents, "_tabsLive")["CH01"], "CurrentFormsPlot");

        [Fact]
        public void ALiveTabDrawsUntilItIsClosedWhileTheDeviceMeasuresOn()
        {
            string file = Path.Combine(_dir, "m.idf.sqlite");
            MeasurementFiles.CycliScan(file);
            var measurement = new Measurement(file);
            // Made off a form, as the document manager makes it, it draws after its measurement ends.
            measurement.IsActive = false;
            using (var tab = new DetailViewControl(measurement))
            {
                var first = Field<GarteniaPlotControl>(tab, "CurrentFormsPlot");
                Pump(500);
                first.Plot.Clear();
                Pump(2500);
                Assert.NotEmpty(first.Plot.GetPlottables());
                tab.StopUpdates();
            }
            measurement.IsActive = true;
            var documents = new DocumentManagerControl { Dock = DockStyle.Fill };
            using var form = new Form();
            form.Controls.Add(documents);
            form.Show();

            documents.AddOrActivateLiveDocument("CH01", measurement);
            GarteniaPlotControl plot = CurrentPlot(documents);
            Pump(500);
            Assert.NotEmpty(plot.Plot.GetPlottables());
            // A left click on the plot keeps its limits, so the loop no longer auto-scales through Invoke.
            MouseUp(plot, MouseButtons.Left, new Point(10, 10));

            var tabbedView = Field<TabbedView>(documents, "TabbedView");
            tabbedView.Controller.CloseAll();
            Pump(2500);
            plot.Plot.Clear();
            Pump(2500);
            Assert.Empty(plot.Plot.GetPlottables());

            documents.AddOrActivateLiveDocument("CH01", measurement);
            documents.AddOrActivateLiveDocument("CH02", measurement);
            Pump(500);
            Assert.NotEmpty(CurrentPlot(documents).Plot.GetPlottables());
            // A middle click on the selected first tab closes it.
            documents.AddOrActivateLiveDocument("CH01", measurement);
            var tabs = Field<TabControl>(tabbedView, "_tabControl");
            MouseUp(tabs, MouseButtons.Middle, tabs.GetTabRect(0).Location + new Size(2, 2));
            Assert.True(tabs.SelectedTab.Visible);
            tabbedView.Controller.CloseAll();
            measurement.CloseDatabases();
        }
    }
}
