/*
 * Keeps the device list in step with calls that add or remove devices, report live status and
 * change display settings, as DashboardPresenter does for the dashboard. Calls made off the UI
 * thread are sent through the control's Invoke. The list starts with the List_ settings and
 * re-raises the view's OpenDetailView as DetailViewSelected.
 */
using CycliLab.Events;
using CycliLab.Main.SettingsScreen;
using Entities.MeasurementData.MeasurementObjects;

namespace CycliLab.ListView;

internal sealed class ListPresenter
{
    private readonly IListView _listView;
    private DeviceLiveStatusSettings _deviceLiveStatusSettings;

    public DeviceLiveStatusSettings DashboardStatusSettings
    {
        get => _deviceLiveStatusSettings;
        set
        {
            _deviceLiveStatusSettings = value;
            RunOnView(() => _listView.UpdateDashboardStatusSettings(value));
        }
    }

    public EventHandler<LiveDetailViewEventArgs>? DetailViewSelected;

    public ListPresenter(IListView listView)
    {
        _listView = listView;
        _deviceLiveStatusSettings = new DeviceLiveStatusSettings(true);
        _listView.UpdateDashboardStatusSettings(_deviceLiveStatusSettings);
        _listView.OpenDetailView += (sender, e) => DetailViewSelected?.Invoke(sender, e);
    }

    public ListViewControl GetView() => _listView.GetView();

    public void AddDevice(string serialNumber, string displaySerialNumber) => RunOnView(() => _listView.AddDevice(serialNumber, displaySerialNumber));

    public void RemoveDevice(string serialNumber) => RunOnView(() => _listView.RemoveDevice(serialNumber));

    public void UpdateStatus(DeviceLiveStatus status) => RunOnView(() => _listView.UpdateStatus(status));

    private void RunOnView(Action action)
    {
        var view = GetView();
        if (view.InvokeRequired)
            view.Invoke(action);
        else action();
    }
}
