/*
 * Tests of the program's start: the main window built from the same classes as Program.Main docks
 * the dashboard, list and analysis views into their tabs and, with no data server running and the
 * offline reminder turned off, goes on without it and shows the reconnect bar; with the data-server
 * stand-in running it registers, and a device the server adds, and the status of the measurement it
 * runs, show on the dashboard and in the list; a second measurement shows alone, and its end as the
 * device not measuring.
 */
using System.Data.SQLite;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using CycliLab.AnalysisView;
using CycliLab.Dashboard;
using CycliLab.DashboardView;
using CycliLab.DataServerManagerClient;
using CycliLab.ListView;
using CycliLab.Main;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTab;
using Entities.Thrift.DataServerManagerClient;
using Xunit;

namespace CycliLab.Tests
{
    [Collection("DataServerPort")]
    public class MainFormTests
    {
        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static MainForm Start(DashboardPresenter dashboard, ListPresenter list, AnalysisPresenter analysis)
        {
            var form = new MainForm(new DataServerManagerServiceClient(), new DataServerManagerClientHandler(), dashboard, list, analysis);
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Waits with the message loop running, as the presenters hand the callbacks to the UI thread.
        private static bool PumpUntil(Func<bool> done, int milliseconds = 15000)
        {
            for (var watch = Stopwatch.StartNew(); !done() && watch.ElapsedMilliseconds < milliseconds; Thread.Sleep(20)) Application.DoEvents();
            return done();
        }

        [Fact]
        public void MainWindowDocksTheThreeViewsAndGoesOnOfflineWithTheReconnectBar()
        {
            bool reminder = Properties.Settings.Default.ShowOfflineReminder;
            // The offline prompt is skipped as a user who ticked "do not show again" has it skipped.
            Properties.Settings.Default.ShowOfflineReminder = false;
            // The program takes any process of the data server's name for a running server.
            Assert.Empty(Process.GetProcessesByName("GarteniaDSM"));
            try
            {
                var dashboard = new DashboardPresenter(new DashboardViewControl());
                var list = new ListPresenter(new ListViewControl());
                var analysis = new AnalysisPresenter(new AnalysisViewControl());
                using var form = Start(dashboard, list, analysis);

                Assert.Same(Field<XtraTabPage>(form, "DashboardTabPage"), dashboard.GetView().Parent);
                Assert.Same(Field<XtraTabPage>(form, "ListTabPage"), list.GetView().Parent);
                Assert.Same(Field<XtraTabPage>(form, "AnalysisTabPage"), analysis.GetView().Parent);
                Assert.True(Field<Bar>(form, "WarningStatusBar").Visible);
            }
            finally
            {
                Properties.Settings.Default.ShowOfflineReminder = reminder;
            }
        }

        [Fact]
        public void DevicesTheDataServerAddsAndTheirMeasurementStatusShowOnTheDashboardAndInTheList()
        {
            string dir = Path.Combine(Path.GetTempPath(), "live-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string csv = Path.Combine(dir, "points.csv");
            File.WriteAllLines(csv, new[] { "t,I,E" }.Concat(Enumerable.Range(0, 20).Select(i => $"{i},0.01,{3 + i / 100.0}")));
            string discharge = Path.Combine(dir, "discharge.csv");
            // Its run ends 17.5 s on, after the 2.5 s check below even when the row turns "Discharging" 15 s late;
            // so the wait for its end allows the whole run and more.
            File.WriteAllLines(discharge, Enumerable.Range(0, 36).Select(i => $"{i},-0.01,{3 - i / 100.0}"));
            using Process dataServer = MeasurementFiles.StartDataServer(dir);
            try
            {
                var dashboardView = new DashboardViewControl();
                var listView = new ListViewControl();
                using var form = Start(new DashboardPresenter(dashboardView), new ListPresenter(listView), new AnalysisPresenter(new AnalysisViewControl()));
                Assert.Equal("program registered", dataServer.StandardOutput.ReadLine().Split(',')[0]);
                Assert.True(PumpUntil(() => !Field<Bar>(form, "WarningStatusBar").Visible));

                dataServer.StandardInput.WriteLine("add A-1 CH01");
                var cards = Field<LayoutView>(dashboardView, "LayoutView");
                Assert.True(PumpUntil(() => cards.RowCount == 1));
                Assert.Equal("CH01", cards.GetRowCellValue(0, "ChannelId"));

                dataServer.StandardInput.WriteLine($"measure A-1 {csv} 0.5");
                var rows = Field<GridControl>(listView, "gridControl").Controls.OfType<DataGridView>().Single();
                string Cell(DataGridViewRow row, string field) => row.Cells.Cast<DataGridViewCell>()
                    .Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)rows.Columns[c.ColumnIndex].Tag).FieldName == field).FormattedValue?.ToString();
                string Status() => string.Join("; ", rows.Rows.Cast<DataGridViewRow>().Select(r => $"{Cell(r, "SerialNumber")} {Cell(r, "DeviceMeasurementStatus")}"));
                Assert.True(PumpUntil(() => Status() == "A-1 Charging"));
                Assert.Equal("A-1", cards.GetRowCellValue(0, "SerialNumber"));

                // The stand-in names a measurement's file by the second it starts in.
                Thread.Sleep(1000);
                dataServer.StandardInput.WriteLine($"measure A-1 {discharge} 0.5");
                Assert.True(PumpUntil(() => Status() == "A-1 Discharging"));
                Assert.False(PumpUntil(() => Status() != "A-1 Discharging", 2500));
                Assert.True(PumpUntil(() => Status() == "A-1 NotMeasuring", 30000));
            }
            finally
            {
                dataServer.StandardInput.WriteLine("quit");
                if (!dataServer.WaitForExit(5000)) dataServer.Kill();
                SQLiteConnection.ClearAllPools();
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }
    }
}
