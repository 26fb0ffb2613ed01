/*
 * Keeps a list of DeviceLiveStatus rows bound to a DevExpress card view, so adding, removing or
 * updating a row redraws its card. Rows are matched by serial number. Setting changes reload a
 * base XML layout, reapply column visibility and then put back the earlier sort order.
 * Double-clicking a card raises OpenDetailView. Two style handlers colour each card by its
 * measurement status.
 */
using System.ComponentModel;
using CycliLab.DashboardView;
using CycliLab.Events;
using CycliLab.Main.SettingsScreen;
using DevExpress.Utils.Extensions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;

namespace CycliLab.Dashboard;

internal partial class DashboardViewControl : UserControl, IDashboardView
{
    public event EventHandler<LiveDetailViewEventArgs>? OpenDetailView;

    /// <summary>
    /// Bound to the grid in the constructor, so every change to this list shows up as a card.
    /// AddDevice does not reject a duplicate serial number, and in that case only the first match
    /// is ever updated.
    /// </summary>
    private BindingList<DeviceLiveStatus> _deviceLiveStatusList = [];

    public DashboardViewControl()
    {
        InitializeComponent();

        LayoutView.CardMinSize = new Size(220, 100);
        LiveStatusGridControl.DataSource = _deviceLiveStatusList;
        // Cards are sorted by channel id first, so their order stays steady as devices come and
        // go.
        ChannelIdColumn.SortIndex = 0;
    }

    public DashboardViewControl GetView()
    {
        return this;
    }
    
    public void AddDevice(string serialNumber, string? displaySerialNumber)
    {
        DeviceLiveStatus status = new DeviceLiveStatus(serialNumber);
        // When no display serial number is given, ChannelId keeps whatever DeviceLiveStatus sets.
        // The card caption is formatted from ChannelId.
        if (displaySerialNumber != null)
        {
            status.ChannelId = displaySerialNumber;
        }
        _deviceLiveStatusList.Add(status);
    }

    public void RemoveDevice(string serialNumber)
    {
        // Removes the first row whose serial number matches.
        int indexToRemove = _deviceLiveStatusList.IndexOf(x => x.SerialNumber == serialNumber);
        _deviceLiveStatusList.RemoveAt(indexToRemove);
    }

    public void UpdateStatus(DeviceLiveStatus status)
    {
        // Wraps the in-place update so the view refreshes once. A serial number with no row is
        // ignored, because item is then null.
        LayoutView.BeginDataUpdate();

        DeviceLiveStatus? item = _deviceLiveStatusList.FirstOrDefault(x => x.SerialNumber == status.SerialNumber);
        item?.UpdateStatus(status);

        LayoutView.EndDataUpdate();
    }

    public void UpdateDashboardStatusSettings(DeviceLiveStatusSettings statusSettings)
    {
        //Store current sorting columns
        GridColumnReadOnlyCollection sortedColumns = LayoutView.SortedColumns;
        // The XML layout restore below can replace the current sort settings. Each sorted column's
        // SortIndex is therefore saved by field name and reapplied at the end.
        Dictionary<string, int> storedSorting = new Dictionary<string, int>();
        
        foreach (LayoutViewColumn column in sortedColumns)
        {
            storedSorting[column.FieldName] = column.SortIndex;
        }
        
        //Updates shown columns in LiveView
        LayoutView.RestoreLayoutFromXml("standardViewDashboard.xml");
        
        TitleColumn.Visible = statusSettings.ShowTitle;
        UserColumn.Visible = statusSettings.ShowUser;
        SerialNumberColumn.Visible = statusSettings.ShowSerialNumber;
        ChannelIdColumn.Visible = statusSettings.ShowChannelId;
        
        // A value and its unit share one flag, so a unit never shows without its number.
        CurrentValueColumn.Visible = CurrentUnitColumn.Visible = statusSettings.ShowCurrent;
        PotentialValueColumn.Visible = PotentialUnitColumn.Visible = statusSettings.ShowPotential;
        ChargeValueColumn.Visible = ChargeUnitColumn.Visible = statusSettings.ShowCharge;
        TemperatureColumn.Visible = TemperatureUnitColumn.Visible = statusSettings.ShowTemperature;
        AhCycleColumn.Visible = AhCycleUnitColum.Visible = statusSettings.ShowAhCycle;
        
        TimeStartColumn.Visible = statusSettings.ShowTimeStart;
        TimeCycleColumn.Visible = statusSettings.ShowTimeCycle;
        TimeTotalColumn.Visible = statusSettings.ShowTimeTotal;
        
        CyclesColumn.Visible = statusSettings.ShowCycleNr;
        TaskColumn.Visible = statusSettings.ShowTask;
        
        //Restore sorting
        LayoutView.BeginSort();
        // Sort indexes are set between BeginSort and EndSort, so the view re-sorts once. For
        // example, if ChannelId had index 0, it is first again after the reload.
        foreach (var (fieldName, sortOrder) in storedSorting)
        {
            LayoutView.Columns.ColumnByFieldName(fieldName).SortIndex = sortOrder;
        }
        LayoutView.EndSort();
    }

    private void DoubleClickStatus_LayoutView(object? sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            // The hit test uses the cursor position converted into grid client coordinates,
            // because DoubleClick gives no location.
            DevExpress.XtraGrid.Views.Layout.ViewInfo.LayoutViewHitInfo hitInfo = LayoutView.CalcHitInfo(LiveStatusGridControl.PointToClient(Cursor.Position));

            if (hitInfo.HitTest is DevExpress.XtraGrid.Views.Layout.ViewInfo.LayoutViewHitTest.Title
                or DevExpress.XtraGrid.Views.Layout.ViewInfo.LayoutViewHitTest.CardCaption
                or DevExpress.XtraGrid.Views.Layout.ViewInfo.LayoutViewHitTest.CardEmptySpace
                or DevExpress.XtraGrid.Views.Layout.ViewInfo.LayoutViewHitTest.CardExpandButton
                or DevExpress.XtraGrid.Views.Layout.ViewInfo.LayoutViewHitTest.FieldValue)
            {
                if (sender is LayoutView layoutView)
                {
                    //Used serial number due to display serial number when used for charge cycles or adding for other software
                    string? serialNumber = (layoutView.GetRowCellValue(hitInfo.RowHandle, "SerialNumber")?.ToString() ?? hitInfo.HitCard.Text)!;
                    // The serial number is read from the row's SerialNumber cell. If that is null,
                    // it falls back to the card caption, which shows ChannelId. The caption is
                    // passed as the second argument.
                    OpenDetailView?.Invoke(this, new LiveDetailViewEventArgs(serialNumber, hitInfo.HitCard.Text));
                }
            }
        }
        finally
        {
            // Runs even if a handler of OpenDetailView throws, so the wait cursor never stays.
            Cursor = Cursors.Default;
        }
    }
    
    private void CustomCardStyle(object? sender, LayoutViewCardStyleEventArgs e)
    {
        if (sender is LayoutView layoutView)
        {
            // Reads the row's status by field name and sets the text colour for the whole card.
            DeviceMeasurementStatus status = (DeviceMeasurementStatus)layoutView.GetRowCellValue(e.RowHandle, "DeviceMeasurementStatus");
            e.Appearance.ForeColor = DeviceMeasurementStatusColorHelper.GetStatusTextColor(status);
        }
    }
    
    private void CustomFieldValueStyle(object? sender, LayoutViewFieldValueStyleEventArgs e)
    {
        // Only the status field gets a background colour. The other fields keep the card's
        // appearance.
        if (e.Column.FieldName != "DeviceMeasurementStatus") return;
        if (sender is LayoutView layoutView)
        {
            DeviceMeasurementStatus status = (DeviceMeasurementStatus)layoutView.GetRowCellValue(e.RowHandle, "DeviceMeasurementStatus");
            e.Appearance.BackColor = DeviceMeasurementStatusColorHelper.GetStatusLabelColor(status);
        }
    }
}
