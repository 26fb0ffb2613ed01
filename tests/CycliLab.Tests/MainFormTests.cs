/*
 * Tests of the program's start: the main window built from the same classes as Program.Main docks
 * the dashboard, list and analysis views into their tabs and, with no data server running and the
 * offline reminder turned off, goes on without it and shows the reconnect bar.
 */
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

        [Fact]
        public void MainWindowDocksTheThreeViewsAndGoesOnOfflineWithTheReconnectBar()
        {
            bool reminder = Properties.Settings.Default.ShowOfflineReminder;
            // The offline prompt is skipped as a user who ticked "do not show again" has it skipped.
            Properties.Settings.Default.ShowOfflineReminder = false;
            // The program takes any process of the data server's name for a running server (another
            // session's stand-in, say) and then connects instead of showing the bar.
            bool offline = Process.GetProcessesByName("GarteniaDSM").Length == 0;
            try
            {
                var dashboard = new DashboardPresenter(new DashboardViewControl());
                var list = new ListPresenter(new ListViewControl());
                var analysis = new AnalysisPresenter(new AnalysisViewControl());
                using var form = new MainForm(new DataServerManagerServiceClient(), new DataServerManagerClientHandler(),
                                              dashboard, list, analysis);
                form.Show();
                Application.DoEvents();

                Assert.Same(Field<XtraTabPage>(form, "DashboardTabPage"), dashboard.GetView().Parent);
                Assert.Same(Field<XtraTabPage>(form, "ListTabPage"), list.GetView().Parent);
                Assert.Same(Field<XtraTabPage>(form, "AnalysisTabPage"), analysis.GetView().Parent);
                if (offline) Assert.True(Field<Bar>(form, "WarningStatusBar").Visible);
            }
            finally
            {
                Properties.Settings.Default.ShowOfflineReminder = reminder;
            }
        }
    }
}
