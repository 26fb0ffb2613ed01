/*
 * Tests of the program's grids: the live list (ListViewControl) and the dashboard
 * (DashboardViewControl) show the device rows the program adds and updates, colour them by
 * measurement status, sort and hide them as DeviceLiveStatusSettings says, and report a
 * double-clicked row back through OpenDetailView; the dataset dialog (DatasetSelectForm) ticks
 * measurements through its check-box column; the library's GarteniaDataGrid shows the cells it
 * writes and takes edits back through its spin editor, and a level value its editor rejects never
 * reaches the row of the Levels dialog (LevelsForm).
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SQLite;
using CycliLab.AnalysisView.SelectDatasetsScreen;
using CycliLab.Dashboard;
using CycliLab.Events;
using CycliLab.ListView;
using CycliLab.Main.SettingsScreen;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using Entities.Instructions.Enums;
using Entities.Instructions.Enums.ParameterEnums;
using Entities.Instructions.Procedures;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.NewInstructions.Parameters;
using Entities.NewInstructions.Parameters.DynamicParameters;
using Entities.UIBuilder.DataGridSystem;
using Entities.UIBuilder.LevelsForm;
using Xunit;

namespace CycliLab.Tests
{
    /// <summary>
    /// Most tests show the control on a real form and reach its private grid parts by field name
    /// through reflection, so renaming those fields breaks the tests.
    /// </summary>
    public class DevExpressGridTests
    {
        /// <summary>
        /// GetField with NonPublic returns only fields declared on the runtime type, not private
        /// ones of its base classes; an unknown name gives null and the GetValue call then throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
            => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

        private static Form Show(Control control)
        {
            // The fixed size leaves room for the coordinates the tests click and sample, such as
            // the cards at (30, 12) and (40, 60).
            Form form = new Form { Size = new Size(900, 700) };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            // One pass of the message loop lets the shown form create handles and lay out the grid
            // before rows, hit tests or pixels are read; the caller disposes the returned form.
            Application.DoEvents();
            return form;
        }

        private static Color PixelAt(Control control, Point point)
        {
            using Bitmap bitmap = new Bitmap(control.Width, control.Height);
            // The control is rendered at its own size, so the sampled point must lie inside Width
            // by Height or GetPixel throws.
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap.GetPixel(point.X, point.Y);
        }

        /// <summary>
        /// The grid control is expected to host exactly one DataGridView; Single throws on none or
        /// several.
        /// </summary>
        private static DataGridView Table(ListViewControl list)
            => Field<GridControl>(list, "gridControl").Controls.OfType<DataGridView>().Single();

        /// <summary>
        /// Every column must carry a GridColumn in its Tag, and exactly one must have the given
        /// FieldName; the result is that column's index in the table.
        /// </summary>
        private static int ColumnOf(DataGridView table, string fieldName)
            => table.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == fieldName).Index;

        [Fact]
        public void ListShowsTheDevicesTheProgramAddsAndUpdatesAndColoursTheStatusCell()
        {
            ListViewControl list = new ListViewControl();
            using Form form = Show(list);
            list.AddDevice("SN-1", "Channel 1");
            // With a null channel the cell shows the serial number, as the assert on row 1
            // expects.
            list.AddDevice("SN-2", null);
            DataGridView table = Table(list);
            Assert.Equal(2, table.RowCount);
            Assert.Equal("Channel 1", table[ColumnOf(table, "ChannelId"), 0].FormattedValue);
            Assert.Equal("SN-2", table[ColumnOf(table, "ChannelId"), 1].FormattedValue);

            // The status update finds its row by serial number and changes both the channel text
            // and the status.
            list.UpdateStatus(new DeviceLiveStatus("SN-2") { ChannelId = "Renamed", DeviceMeasurementStatus = DeviceMeasurementStatus.Charging });
            // Events are pumped before reading so that the update and the repaint have been
            // handled.
            Application.DoEvents();
            Assert.Equal("Renamed", table[ColumnOf(table, "ChannelId"), 1].FormattedValue);
            // The pixel 3 px inside the cell's top-left corner must carry the status colour, so
            // the colour fills the cell background and not only its text.
            Rectangle status = table.GetCellDisplayRectangle(ColumnOf(table, "DeviceMeasurementStatus"), 1, false);
            Assert.Equal(DeviceMeasurementStatusColorHelper.GetStatusLabelColor(DeviceMeasurementStatus.Charging).ToArgb(),
                PixelAt(table, new Point(status.X + 3, status.Y + 3)).ToArgb());

            // Removal is by serial number and leaves only SN-2.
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
            // The centre of the SerialNumber cell in row 1, the SN-2 row.
            Rectangle cell = table.GetCellDisplayRectangle(ColumnOf(table, "SerialNumber"), 1, false);
            Point inside = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            MethodInfo mouse = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            // The mouse-down first makes row 1 current, so the double-click that follows acts on
            // that row.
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
            // SN-A was added second yet comes first, so the cards are sorted by channel rather
            // than kept in add order.
            Assert.Equal("SN-A", view.GetRowCellValue(0, "SerialNumber"));
            Point firstCard = new Point(30, 12);
            var hit = view.CalcHitInfo(firstCard);
            Assert.Equal(0, hit.RowHandle);
            Assert.Equal("A", hit.HitCard.Text);

            // The status field (the third line of the card) is filled with the status colour.
            Control panel = grid.Controls[0];
            Color expected = DeviceMeasurementStatusColorHelper.GetStatusLabelColor(DeviceMeasurementStatus.Discharging);
            // The search runs down the column x = 60 from y = 20 to y = 139 and passes if any
            // pixel there has the status colour.
            bool found = Enumerable.Range(0, 120).Any(y => PixelAt(panel, new Point(60, 20 + y)).ToArgb() == expected.ToArgb());
            Assert.True(found, "status colour not drawn on the card");
        }

        [Fact]
        public void DoubleClickOnACardOpensItsDetailViewAndOnEmptySpaceNothing()
        {
            DashboardViewControl dashboard = new DashboardViewControl();
            using Form form = Show(dashboard);
            dashboard.AddDevice("SN-B", "B");
            dashboard.AddDevice("SN-A", "A");
            LiveDetailViewEventArgs opened = null;
            dashboard.OpenDetailView += (s, e) => opened = e;
            Control panel = Field<GridControl>(dashboard, "LiveStatusGridControl").Controls[0];
            Application.DoEvents();

            // The dashboard reads the cursor position, so the pointer is put where the double-click is.
            void DoubleClickAt(Point point)
            {
                // The point is converted to screen coordinates because Cursor.Position is in
                // screen space.
                Cursor.Position = panel.PointToScreen(point);
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 2, point.X, point.Y, 0) });
            }

            // Empty space beside the cards has no card to open.
            DoubleClickAt(new Point(panel.Width - 10, panel.Height - 10));
            Assert.Null(opened);

            // (40, 60) falls inside the first card, which after sorting by channel is SN-A.
            DoubleClickAt(new Point(40, 60));
            Assert.NotNull(opened);
            Assert.Equal("SN-A", opened.SerialNumber);
            Assert.Equal("A", opened.ChannelID);
        }

        [Fact]
        public void TickingADatasetInTheGridSelectsItAndUpdatesTheCount()
        {
            // A unique folder holds the index database so that parallel or repeated runs do not
            // collide.
            string dir = Path.Combine(Path.GetTempPath(), "dxgrid-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (SQLiteConnection index = MeasurementFiles.Create(Path.Combine(dir, "index.sqlite"), "index"))
                {
                    // Two measurements, a.idf and b.idf, differ only in file name and start time.
                    foreach ((string file, string start) in new[] { ("a.idf", "2026-01-01 08:00:00"), ("b.idf", "2026-01-02 08:00:00") })
                        MeasurementFiles.Run(index, "INSERT INTO measurements VALUES (@p0, 1, 'SN', NULL, @p1, NULL, 'CycliScan', 'Transients', 'title', 'P', 'data', NULL, 7)", file, start);
                }
                using DatasetSelectForm form = new DatasetSelectForm(dir, new DatasetSelectDialogInfo(new List<MeasurementInfo>()));
                form.Show();
                Application.DoEvents();
                DataGridView table = Field<GridControl>(form, "DataSetGridController").Controls.OfType<DataGridView>().Single();
                // The empty list passed to the dialog preselects nothing, so both rows start
                // unticked.
                Assert.Equal(2, table.RowCount);

                // A click on the check cell of the second row ticks it; the form counts the ticks.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(table, new object[] { new DataGridViewCellEventArgs(ColumnOf(table, "IsSelected"), 1) });

                var rows = Field<BindingList<SelectMeasurementInfo>>(form, "_measurements");
                // Only row 1 is ticked, so the click changed that row alone.
                Assert.Equal([false, true], rows.Select(r => r.IsSelected));
                Assert.Equal("1 measurements selected", Field<Control>(form, "NrOfSelectedMeasurementsLabel").Text);
                Assert.Equal(true, table[ColumnOf(table, "IsSelected"), 1].FormattedValue);
            }
            finally
            {
                // Pooled SQLite connections can keep index.sqlite open, so the pools are cleared
                // before the folder is deleted; an IOException on delete is ignored.
                SQLiteConnection.ClearAllPools();
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void DataGridShowsItsCellsAndItsSpinEditorWritesAnAcceptedValueIntoTheParameterAndTheRow()
        {
            GarteniaDataGrid grid = new GarteniaDataGrid();
            using Form form = Show(grid);
            grid.CreateColumn("E /V", "E");
            grid.AddRow(0);
            // The same argument 3 goes to SetColumnEdit and GetRow below, tying the editor and the
            // read-back to the value written here.
            grid.ChangeRowData(0, 3, 1.5m);
            DataGridView table = Field<GridControl>(grid, "gridController").Controls.OfType<DataGridView>().Single();
            Assert.Equal("1.5", table[ColumnOf(table, "E"), 0].FormattedValue);

            // A float parameter with bounds 0..10 gives the column its spin editor.
            Type floatParameter = typeof(GarteniaParameter).Assembly.GetType("Entities.NewInstructions.Parameters.FloatParameters.GarteniaFloatParameter");
            GarteniaParameter parameter = (GarteniaParameter)Activator.CreateInstance(floatParameter, true);
            // DeclaredOnly limits the lookups to properties declared on the float parameter type
            // itself, and the bounds are set as float values.
            BindingFlags own = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
            floatParameter.GetProperty("LowerBound", own).SetValue(parameter, 0f);
            floatParameter.GetProperty("UpperBound", own).SetValue(parameter, 10f);
            grid.SetColumnEdit(parameter, 3);

            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(table, new object[] { new DataGridViewCellEventArgs(ColumnOf(table, "E"), 0) });
            // The cell click puts exactly one SpinEdit into the table, already holding the cell's
            // 1.5.
            SpinEdit editor = table.Controls.OfType<SpinEdit>().Single();
            Assert.Equal(1.5m, editor.Value);
            // 7.25 lies inside the 0 to 10 bounds, so validation passes and PostEditor commits the
            // value.
            editor.EditValue = 7.25m;
            Assert.True(editor.DoValidate());
            grid.MainGridView.PostEditor();

            Assert.Equal(7.25f, floatParameter.GetProperty("Value", own).GetValue(parameter));
            // The parameter gets the value as a float and the row keeps it as a decimal.
            Assert.Equal(7.25m, grid.GetRow(0, 3));
        }

        [Fact]
        public void LevelsDialogWarnsOfARejectedLevelValueKeepsTheOldOneAndCloses()
        {
            var method = new ProcedureHandler().GetMethod(MethodType.MTP_TR, MethodTechnique.MT_TR_CHRONOAMP);
            var levels = (GarteniaDynamicParameter)method.GetParameter(ParameterID.PID_PotentialLevels);
            levels.Value = 1;
            // 0.5 is the value the assert at the end expects to survive the rejected edit.
            levels.Levels.Values.First()[0].Value = 0.5f;
            using LevelsForm form = new LevelsForm(new VGridControl(), levels);
            form.Show();
            DataGridView table = Field<GridControl>(Field<GarteniaDataGrid>(form, "DataGrid"), "gridController").Controls.OfType<DataGridView>().Single();
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(table, new object[] { new DataGridViewCellEventArgs(ColumnOf(table, "ValueInput"), 0) });
            // The test expects 99 to raise the warning and be discarded.
            table.Controls.OfType<SpinEdit>().Single().EditValue = 99m;

            // The range warning is answered as soon as it shows.
            bool warned = false;
            using System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
            // Ticks run on the UI thread whenever messages are pumped, so they can close the
            // warning while it is shown; warned stays true once any tick has seen it.
            timer.Tick += (s, e) =>
            {
                // The box is found among the open forms by its exact title.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "IxnoRa Warning");
                warned |= box != null;
                box?.Close();
            };
            // Moving on to the time cell, as Enter or a click does, closes the editor.
            table.CurrentCell = table[ColumnOf(table, "TimeValue"), 0];
            Field<Button>(form, "CloseBtn").PerformClick();

            Assert.True(warned);
            Assert.Equal(0.5f, levels.Levels.Values.First()[0].Value);
            Assert.False(form.Visible);
        }

        [Fact]
        public void DashboardSettingsHideCardFieldsAndKeepTheSortWhenTheLayoutFileIsMissing()
        {
            DashboardViewControl dashboard = new DashboardViewControl();
            using Form form = Show(dashboard);
            dashboard.AddDevice("SN-B", "B");
            dashboard.AddDevice("SN-A", "A");
            var view = Field<DevExpress.XtraGrid.Views.Layout.LayoutView>(dashboard, "LayoutView");

            // Only ShowTitle is set to false, so the other fields keep whatever the settings
            // constructor gives them.
            dashboard.UpdateDashboardStatusSettings(new DeviceLiveStatusSettings(false) { ShowTitle = false });

            Assert.False(view.Columns["Title"].Visible);
            Assert.True(view.Columns["SerialNumber"].Visible);
            // SN-A is still first after the settings change, so the sort by channel is kept.
            Assert.Equal("SN-A", view.GetRowCellValue(0, "SerialNumber"));
        }
    }
}
