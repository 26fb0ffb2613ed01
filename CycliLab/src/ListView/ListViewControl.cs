/*
 * Keeps one DeviceLiveStatus row per connected instrument in a binding list that the DevExpress
 * grid shows directly. AddDevice and RemoveDevice add and remove rows, and UpdateStatus copies
 * fresh readings into the row with the same serial number. UpdateDashboardStatusSettings shows or
 * hides columns from the user's settings, and RowStyle colours only the status cell by its
 * measurement state. Double-clicking a data row raises OpenDetailView with that row's serial
 * number and channel ID.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CycliLab.Events;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using CycliLab.Main;
using DevExpress.Utils.Extensions;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Entities.UIBuilder;
using CycliLab.Main.SettingsScreen;

namespace CycliLab.ListView
{
#nullable disable
    internal partial class ListViewControl : UserControl, IListView
    {
        /// <summary>
        /// Raised only from a double-click on a data row, never for clicks on the header or on
        /// empty grid space.
        /// </summary>
        public event EventHandler<LiveDetailViewEventArgs> OpenDetailView;

        /// <summary>
        /// Bound as the grid's data source, so adding or removing items here adds or removes grid
        /// rows; rows are matched by SerialNumber.
        /// </summary>
        private BindingList<DeviceLiveStatus> _deviceLiveStatusList = new BindingList<DeviceLiveStatus>();
        public ListViewControl()
        {
            InitializeComponent();
            gridControl.DataSource = _deviceLiveStatusList;
            gridView.RowCellStyle += RowStyle;
            // Set after InitializeComponent, so it overrides the designer's ColumnAutoWidth =
            // false and columns fill the control's width.
            gridView.OptionsView.ColumnAutoWidth = true;
        }
        public ListViewControl GetView()
        {
            return this;
        }

        public void AddDevice(string serialNumber, string displaySerialNumber)
        {
            var newDevice = new DeviceLiveStatus(serialNumber);

            // With null, the row keeps whatever ChannelId the DeviceLiveStatus constructor gave
            // it.
            if (displaySerialNumber != null)
                newDevice.ChannelId = displaySerialNumber;

            _deviceLiveStatusList.Add(newDevice);
        }
        public void RemoveDevice(string serialNumber)
        {
            int indexToRemove = _deviceLiveStatusList.IndexOf(x => x.SerialNumber == serialNumber);
            _deviceLiveStatusList.RemoveAt(indexToRemove);
        }
        public void UpdateStatus(DeviceLiveStatus status)
        {
            // An update that arrives while the user is dragging is dropped, not queued.
            if (gridView.IsDraggingState)
                return;

            // The Begin/End bracket makes the grid refresh once after the row changes, not while
            // they happen. An unknown serial number changes nothing.
            gridView.BeginDataUpdate();
            _deviceLiveStatusList.FirstOrDefault(x => x.SerialNumber == status.SerialNumber)?.UpdateStatus(status);
            gridView.EndDataUpdate();
        }
        /// <summary>
        /// Columns are found by FieldName, so these strings must match the designer's FieldName
        /// values. The status column is not listed here, so it stays visible.
        /// </summary>
        public void UpdateDashboardStatusSettings(DeviceLiveStatusSettings statusSettings)
        {
            gridView.Columns["SerialNumber"].Visible = statusSettings.ShowSerialNumber;
            gridView.Columns["ChannelId"].Visible = statusSettings.ShowChannelId;
            gridView.Columns["Title"].Visible = statusSettings.ShowTitle;
            gridView.Columns["User"].Visible = statusSettings.ShowUser;
            gridView.Columns["TimeStart"].Visible = statusSettings.ShowTimeStart;
            gridView.Columns["TimeCycleTimeSpan"].Visible = statusSettings.ShowTimeCycle;
            gridView.Columns["TimeTotalTimeSpan"].Visible = statusSettings.ShowTimeTotal;
            gridView.Columns["Current"].Visible = statusSettings.ShowCurrent;
            gridView.Columns["Potential"].Visible = statusSettings.ShowPotential;
            gridView.Columns["Charge"].Visible = statusSettings.ShowCharge;
            gridView.Columns["Temperature"].Visible = statusSettings.ShowTemperature;
            gridView.Columns["AhCycle"].Visible = statusSettings.ShowAhCycle;
            gridView.Columns["CurrentVsTotalCycles"].Visible = statusSettings.ShowCycleNr;
            gridView.Columns["Task"].Visible = statusSettings.ShowTask;
        }
        void RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Every other cell keeps the grid's own appearance, such as the even-row and
            // focused-row colours.
            if (e.Column.FieldName != nameof(DeviceLiveStatus.DeviceMeasurementStatus))
                return;

            if (sender is DevExpress.XtraGrid.Views.Grid.GridView grid)
            {
                DeviceMeasurementStatus status = (DeviceMeasurementStatus)grid.GetRowCellValue(e.RowHandle, nameof(DeviceLiveStatus.DeviceMeasurementStatus));
                e.Appearance.BackColor = DeviceMeasurementStatusColorHelper.GetStatusLabelColor(status);
            }
        }
        private void ColumnEdit_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                if (e is DevExpress.Utils.DXMouseEventArgs ea)
                {
                    // The hit test keeps double-clicks on headers or blank space from opening a
                    // view. The values are then read from the focused row, which the first click
                    // of the double-click has focused.
                    GridHitInfo info = gridView.CalcHitInfo(ea.Location);
                    if (info.InRow || info.InRowCell)
                    {
                        string serialNumber = gridView.GetFocusedRowCellValue("SerialNumber").ToString();
                        string channelId = gridView.GetFocusedRowCellValue("ChannelId").ToString();
                        // If the channel ID is null, the serial number is used in its place.
                        OpenDetailView?.Invoke(this, new LiveDetailViewEventArgs(serialNumber ?? "", channelId ?? serialNumber ?? ""));
                    }
                }
            }
            finally
            {
                // Runs even if a subscriber throws, so the wait cursor never stays on.
                Cursor = Cursors.Default;
            }
        }
    }
}
