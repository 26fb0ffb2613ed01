/*
 * Keeps the device dashboard in step with calls that add or remove devices, report live status and
 * change display settings. Calls made off the UI thread are sent through the control's Invoke, so
 * background threads can call these methods directly. The constructor sends default settings to
 * the view before any device is added. It also subscribes to the view's OpenDetailView and
 * re-raises that request as DetailViewSelected.
 */
using CycliLab.Aspects;
using CycliLab.Dashboard;
using CycliLab.Events;
using CycliLab.Main.SettingsScreen;
using Entities.MeasurementData.MeasurementObjects;
using NLog;

namespace CycliLab.DashboardView;

internal sealed class DashboardPresenter
{
    #region private fields

    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    private readonly IDashboardView _dashboardView;
    /// <summary>
    /// The settings are only ever replaced as a whole through the property setter. They start as an
    /// instance built with false.
    /// </summary>
    private DeviceLiveStatusSettings _deviceLiveStatusSettings;

    #endregion

    #region public properties

    public DeviceLiveStatusSettings DashboardStatusSettings
    {
        get => _deviceLiveStatusSettings;
        set => SetDashboardStatusSettings(value);
    }

    #endregion

    #region public delegates

    /// <summary>
    /// Gets the view's sender and event args unchanged. If nothing is subscribed, a detail-view
    /// request from the view is dropped.
    /// </summary>
    public EventHandler<LiveDetailViewEventArgs>? DetailViewSelected;

    #endregion

    #region public constructors

    public DashboardPresenter(IDashboardView dashboardView)
    {
        _dashboardView = dashboardView;
        _deviceLiveStatusSettings = new DeviceLiveStatusSettings(false);
        // Sends the defaults to the view right away so it has settings before the first AddDevice
        // or UpdateStatus call.
        _dashboardView.UpdateDashboardStatusSettings(_deviceLiveStatusSettings);
        _dashboardView.OpenDetailView += DetailViewSelectedEvent;
    }

    #endregion

    #region public methods

    public DashboardViewControl GetView() => _dashboardView.GetView();
    
    public void AddDevice(string serialNumber, string displaySerialNumber)
    {
        _logger.Debug($"Add device: {serialNumber} with channelId {displaySerialNumber}");
        var view = GetView();
        // Invoke runs the call on the control's UI thread and blocks the calling thread until it
        // completes. Updates from one background thread therefore reach the view in the order they
        // were made.
        if (view.InvokeRequired)
            view.Invoke(() => { view.AddDevice(serialNumber, displaySerialNumber); });
        else _dashboardView.AddDevice(serialNumber, displaySerialNumber);
    }

    public void RemoveDevice(string serialNumber)
    {
        _logger.Debug($"Remove device: {serialNumber}");
        var view = GetView();
        if (view.InvokeRequired)
            view.Invoke(() => { view.RemoveDevice(serialNumber); });
        else _dashboardView.RemoveDevice(serialNumber);
    }

    public void UpdateStatus(DeviceLiveStatus status)
    {
        var view = GetView();
        if (view.InvokeRequired)
            view.Invoke(() => { view.UpdateStatus(status); });
        else _dashboardView.UpdateStatus(status);
    }

    #endregion

    #region private methods

    [LogAspect]
    void SetDashboardStatusSettings(DeviceLiveStatusSettings newSettings)
    {
        _logger.Debug("New dashboard settings");
        // The field is set before the view is updated, so the getter already returns the new
        // settings while the UI call is still waiting.
        _deviceLiveStatusSettings = newSettings;
        var view = GetView();
        if (view.InvokeRequired)
            view.Invoke(() => { view.UpdateDashboardStatusSettings(newSettings); });
        else _dashboardView.UpdateDashboardStatusSettings(newSettings);
    }

    [LogAspect]
    void DetailViewSelectedEvent(object? sender, LiveDetailViewEventArgs e)
    {
        DetailViewSelected?.Invoke(sender, e);
    }

    #endregion
}
