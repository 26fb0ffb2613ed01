/*
 * Tests of the DevExpress grid stand-in as the program uses it: the live list (ListViewControl,
 * a GridView table) and the dashboard (DashboardViewControl, a LayoutView card view) show the
 * device rows the program adds and updates, colour them by measurement status, sort and hide
 * them as the settings say, and report a double-clicked row back through OpenDetailView.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CycliLab.Dashboard;
using CycliLab.Events;
using CycliLab.ListView;
using CycliLab.Main.SettingsScreen;
using DevExpress.XtraGrid;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Xunit;

namespace CycliLab.Tests
{
    public class DevExpressGridTests
    {
        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static Form Show(Control control)
        {
            Form form = new Form { Size = new Size(900, 700) };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static Color PixelAt(Control control, Point point)
        {
            using Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap.GetPixel(point.X, point.Y);
        }

        private static DataGridView Table(ListViewControl list)
            => Field<GridControl>(list, "gridControl").Controls.OfType<DataGridView>().Single();

        private static int ColumnOf(DataGridView table, string fieldName)
            => table.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == fieldName).Index;

        [Fact]
        public void ListShowsTheDevicesTheProgramAddsAndUpdatesAndColoursTheStatusCell()
        {
            ListViewControl list = new ListViewControl();
            using Form form = Show(list);
            list.AddDevice("SN-1", "Channel 1");
            list.AddDevice("SN-2", null);
            DataGridView table = Table(list);
            Assert.Equal(2, table.RowCount);
            Assert.Equal("Channel 1", table[ColumnOf(table, "ChannelId"), 0].FormattedValue);
            Assert.Equal("SN-2", table[ColumnOf(table, "ChannelId"), 1].FormattedValue);

            list.UpdateStatus(new DeviceLiveStatus("SN-2") { ChannelId = "Renamed", DeviceMeasurementStatus = DeviceMeasurementStatus.Charging });
            Application.DoEvents();
            Assert.Equal("Renamed", table[ColumnOf(table, "ChannelId"), 1].FormattedValue);
            Rectangle status = table.GetCellDisplayRectangle(ColumnOf(table, "DeviceMeasurementStatus"), 1, false);
            Assert.Equal(DeviceMeasurementStatusColorHelper.GetStatusLabelColor(DeviceMeasurementStatus.Charging).ToArgb(),
                PixelAt(table, new Point(status.X + 3, status.Y + 3)).ToArgb());

            list.RemoveDevice("SN-1");
            Assert.Equal(1, table.RowCount);
        }

        [Fact]
        public void DoubleClickOnAListRowOpensTheDetailViewOfThatDevice()
        {
            ListViewControl list = new ListViewControl();
            using Form form = Show(list);
            list.AddDevice("SN-1", "Channel 1");
            list.AddDevice("SN-2", "Channel 2");
            LiveDetailViewEventArgs opened = null;
            list.OpenDetailView += (s, e) => opened = e;
            DataGridView table = Table(list);
            Rectangle cell = table.GetCellDisplayRectangle(ColumnOf(table, "SerialNumber"), 1, false);
            Point inside = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            MethodInfo mouse = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            mouse.Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Left, 1, inside.X, inside.Y, 0) });
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(table, new object[] { new MouseEventArgs(MouseButtons.Left, 2, inside.X, inside.Y, 0) });

            Assert.NotNull(opened);
            Assert.Equal("SN-2", opened.SerialNumber);
            Assert.Equal("Channel 2", opened.ChannelID);
        }

        [Fact]
        public void DashboardShowsOneCardPerDeviceSortedByChannelAndColouredByStatus()
        {
            DashboardViewControl dashboard = new DashboardViewControl();
            using Form form = Show(dashboard);
            dashboard.AddDevice("SN-B", "B");
            dashboard.AddDevice("SN-A", "A");
            dashboard.UpdateStatus(new DeviceLiveStatus("SN-A") { ChannelId = "A", DeviceMeasurementStatus = DeviceMeasurementStatus.Discharging });
            GridControl grid = Field<GridControl>(dashboard, "LiveStatusGridControl");
            var view = Field<DevExpress.XtraGrid.Views.Layout.LayoutView>(dashboard, "LayoutView");
            Application.DoEvents();

            // Cards are ordered by channel id, and each card's caption is its ChannelId.
            Assert.Equal(2, view.RowCount);
            Assert.Equal("SN-A", view.GetRowCellValue(0, "SerialNumber"));
            Point firstCard = new Point(30, 12);
            var hit = view.CalcHitInfo(firstCard);
            Assert.Equal(0, hit.RowHandle);
            Assert.Equal("A", hit.HitCard.Text);

            // The status field (the third line of the card) is filled with the status colour.
            Control panel = grid.Controls[0];
            Color expected = DeviceMeasurementStatusColorHelper.GetStatusLabelColor(DeviceMeasurementStatus.Discharging);
            bool found = Enumerable.Range(0, 120).Any(y => PixelAt(panel, new Point(60, 20 + y)).ToArgb() == expected.ToArgb());
            Assert.True(found, "status colour not drawn on the card");
        }

        [Fact]
        public void DoubleClickOnACardOpensTheDetailViewOfThatDevice()
        {
            DashboardViewControl dashboard = new DashboardViewControl();
            using Form form = Show(dashboard);
            dashboard.AddDevice("SN-B", "B");
            dashboard.AddDevice("SN-A", "A");
            LiveDetailViewEventArgs opened = null;
            dashboard.OpenDetailView += (s, e) => opened = e;
            Control panel = Field<GridControl>(dashboard, "LiveStatusGridControl").Controls[0];
            Application.DoEvents();

            // The dashboard reads the cursor position, so the pointer is put on the first card (A).
            Point onCard = new Point(40, 60);
            Cursor.Position = panel.PointToScreen(onCard);
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 2, onCard.X, onCard.Y, 0) });

            Assert.NotNull(opened);
            Assert.Equal("SN-A", opened.SerialNumber);
            Assert.Equal("A", opened.ChannelID);
        }

        [Fact]
        public void DashboardSettingsHideCardFieldsAndKeepTheSortWhenTheLayoutFileIsMissing()
        {
            DashboardViewControl dashboard = new DashboardViewControl();
            using Form form = Show(dashboard);
            dashboard.AddDevice("SN-B", "B");
            dashboard.AddDevice("SN-A", "A");
            var view = Field<DevExpress.XtraGrid.Views.Layout.LayoutView>(dashboard, "LayoutView");

            dashboard.UpdateDashboardStatusSettings(new DeviceLiveStatusSettings(false) { ShowTitle = false });

            Assert.False(view.Columns["Title"].Visible);
            Assert.True(view.Columns["SerialNumber"].Visible);
            Assert.Equal("SN-A", view.GetRowCellValue(0, "SerialNumber"));
        }
    }
}
