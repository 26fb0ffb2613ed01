/*
 * Tracks connected measuring devices and pushes their live state to a dashboard presenter and a
 * list presenter. Start opens the index database, subscribes to data server manager events and
 * lists the devices that are already attached. Any device found measuring a cyclic method gets a
 * background loop that reads its Measurement every 2000 ms and reports the result. Device, status
 * and measurement events then update four dictionaries keyed by serial number, which all handlers
 * share. When a device stops measuring, its loop is cancelled and both views are told it is idle.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CycliLab.DashboardView;
using CycliLab.DataServerManagerClient;
using CycliLab.ListView;
using Entities.Communication;
using Entities.MeasurementData.DatabaseObjects;
using Entities.MeasurementData.Enums;
using Entities.MeasurementData.MeasurementObjects;
using Entities.Thrift.DataServerManagerClient;
using Entities.Thrift.Events;
using NLog;

namespace CycliLab.Main;

/// <summary>
/// All state is kept in dictionaries keyed by the device serial number, and each handler reads or
/// writes entries for one serial at a time.
/// </summary>
internal class DeviceStateService
{
    /// <summary>
    /// Holds the last DeviceStatus seen per device. The status-changed handler compares against it
    /// to detect the switch from measuring to idle.
    /// </summary>
    private readonly Dictionary<string, DeviceStatus> _connectedDevices = new();
    /// <summary>
    /// Holds one cancellation source per device that has a running cyclic poll loop. Non-cyclic
    /// measurements never get an entry.
    /// </summary>
    private readonly Dictionary<string, CancellationTokenSource> _activeMeasurementThreads = new();
    /// <summary>
    /// Holds Measurement objects created inside the poll tasks. GetMeasurement reads this
    /// dictionary.
    /// </summary>
    private readonly Dictionary<string, Measurement> _activeMeasurements = new();
    /// <summary>
    /// Holds connection info so the display serial number can be looked up when a device goes idle.
    /// </summary>
    private readonly Dictionary<string, DeviceConnectionInfo> _deviceConnectionsInfo = new();

    private readonly IDataServerManagerServiceClient _dataServerManagerServiceClient;
    private readonly DataServerManagerClientHandler _dataServerManagerClientHandler;
    private IndexDatabaseConnection? _indexDatabaseConnection;
    private string? _baseMeasurementPath;

    private readonly DashboardPresenter _dashboardPresenter;
    private readonly ListPresenter _listPresenter;

    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    public DeviceStateService(IDataServerManagerServiceClient dataServerManagerServiceClient,
        DataServerManagerClientHandler dataServerManagerClientHandler,
        DashboardPresenter dashboardPresenter, ListPresenter listPresenter)
    {
        _dataServerManagerClientHandler = dataServerManagerClientHandler;
        _dataServerManagerServiceClient = dataServerManagerServiceClient;

        _dashboardPresenter = dashboardPresenter;
        _listPresenter = listPresenter;
    }

    /// <summary>
    /// The database connection is made first because active devices need _indexDatabaseConnection
    /// to find their measurement. GetAndAddActiveDevices is not awaited, so Start can complete
    /// before every device has been listed.
    /// </summary>
    public async Task Start()
    {
        await ConnectToIndexDatabase();
        RegisterEvents();
        GetAndAddActiveDevices();
    }

    /// <summary>
    /// Returns null if the device has no cyclic monitoring, or if its poll task has not yet created
    /// the Measurement.
    /// </summary>
    public Measurement? GetMeasurement(string serialNumber)
    {
        _activeMeasurements.TryGetValue(serialNumber, out var measurement);
        return measurement;
    }

    private void RegisterEvents()
    {
        _logger.Info("Registering Events from DSM");
        _dataServerManagerClientHandler.DeviceRemovedEventHandler += OnDeviceRemovedEvent;
        _dataServerManagerClientHandler.DeviceAddedEventHandler += OnDeviceAddedEvent;
        _dataServerManagerClientHandler.MeasurementAddedEventHandler += OnMeasurementAddedEvent;
        _dataServerManagerClientHandler.DeviceStatusChangedEventHandler += OnDeviceStatusChangedEvent;
    }

    /// <summary>
    /// Get all devices that are added and the measurements that are currently active. Then add the devices and also
    /// register monitoring thread for all active measurements.
    /// </summary>
    private async Task GetAndAddActiveDevices()
    {
        _logger.Info("Get all active devices and measurements");
        // For each device, the last status is fetched one call at a time, and both presenters are
        // told about it before any monitoring starts.
        var deviceConnections = await _dataServerManagerServiceClient.GetAllDevices(true);
        foreach (var device in deviceConnections)
        {
            var lastDeviceStatus = await _dataServerManagerServiceClient.GetDeviceStatus(device.SerialNumber);
            _connectedDevices[device.SerialNumber] = lastDeviceStatus;
            _deviceConnectionsInfo[device.SerialNumber] = device;

            _dashboardPresenter.AddDevice(device.SerialNumber, device.DisplaySerialNumber);
            _listPresenter.AddDevice(device.SerialNumber, device.DisplaySerialNumber);
            _logger.Debug($"Added device with serial number: {device.SerialNumber} and state isMeasuring: " +
                          $"{lastDeviceStatus.IsMeasuring}");
            if (lastDeviceStatus.IsMeasuring)
            {
                // If the database connection failed at startup, this throws as soon as a measuring
                // device is found.
                ArgumentNullException.ThrowIfNull(_indexDatabaseConnection, nameof(_indexDatabaseConnection));
                var detailInfo = _indexDatabaseConnection.GetDetailInfoForMostRecentMeasurement(device.SerialNumber);
                StartStatusMonitoring(device.SerialNumber, detailInfo);
            }
        }
    }

    /// <summary>
    /// For cyclic measurements monitoring is started in a new task. In addition, a cancellation token source is
    /// also created and a new measurement class is created.
    /// For other measurement only the device status is updated.
    /// </summary>
    private void StartStatusMonitoring(string serialNumber, MeasurementInfo detailInfo)
    {
        // Only cyclic methods get a poll loop; every other method gets a single NoiseMeasurement
        // status and nothing more.
        if (detailInfo.IsCycliScanMethod())
        {
            // The token is checked by the loop and also given to the Task constructor.
            var cancellationTokenSource = new CancellationTokenSource();
            var measurementMonitoringTask = new Task(() =>
            {
                try
                {
                    _logger.Debug("Start monitoring for " + serialNumber);
                    var measurement = new Measurement(detailInfo.FileAndPathDatabase, detailInfo);
                    // The Measurement is stored from inside the task, so it only appears in
                    // _activeMeasurements once the task has begun running.
                    _activeMeasurements[serialNumber] = measurement;

                    while (!cancellationTokenSource.IsCancellationRequested)
                    {
                        var newStatus = measurement.GetLatestStatus();
                        UpdateDeviceLiveStatus(newStatus);
                        // Because the loop sleeps for 2000 ms, a Cancel is noticed up to about two
                        // seconds after it is called, and one more status update may be sent in
                        // that time.
                        Thread.Sleep(2000);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception ends the loop for this device; it is logged here and not
                    // rethrown.
                    _logger.Error(ex, "Exception while monitoring device " + serialNumber);
                }
            }, cancellationTokenSource.Token);
            // The source is stored before the task starts, so a later stop event can always find
            // it and cancel it.
            _activeMeasurementThreads[serialNumber] = cancellationTokenSource;
            measurementMonitoringTask.Start();
        }
        else
        {
            // For a non-cyclic method, the channel shown is the device alias from the measurement
            // info.
            var deviceStatusInfo = new DeviceLiveStatus(serialNumber)
            {
                ChannelId = detailInfo.DeviceAlias,
                DeviceMeasurementStatus = DeviceMeasurementStatus.NoiseMeasurement
            };
            UpdateDeviceLiveStatus(deviceStatusInfo);
        }
    }

    /// <summary>
    /// Every live status goes to both views in the same order, dashboard first.
    /// </summary>
    private void UpdateDeviceLiveStatus(DeviceLiveStatus newDashboardStatus)
    {
        _dashboardPresenter.UpdateStatus(newDashboardStatus);
        _listPresenter.UpdateStatus(newDashboardStatus);
    }

    private async Task ConnectToIndexDatabase()
    {
        try
        {
            _logger.Info("Connect to IndexDatabase");
            _baseMeasurementPath = await _dataServerManagerServiceClient.GetMeasurementPath();
            _indexDatabaseConnection = new IndexDatabaseConnection(_baseMeasurementPath);
        }
        catch (Exception ex)
        {
            // On failure, _indexDatabaseConnection stays null and only the error is logged.
            _logger.Error(ex, "Could not find/connect to the database at: " + _baseMeasurementPath);
        }
    }

    private void OnDeviceRemovedEvent(object sender, DeviceRemovedEventArgs e)
    {
        _logger.Debug("Device removed with serial number: " + e.SerialNumber);
        _connectedDevices.Remove(e.SerialNumber);
        _deviceConnectionsInfo.Remove(e.SerialNumber);
        _dashboardPresenter.RemoveDevice(e.SerialNumber);
        _listPresenter.RemoveDevice(e.SerialNumber);
    }

    private void OnDeviceAddedEvent(object sender, DeviceAddedEventArgs e)
    {
        _logger.Debug("Device added with serial number: " + e.DeviceInfo.SerialNumber);
        // TryAdd keeps existing entries if the serial is already known, for example from the
        // startup listing, but both presenters are still asked to add the device.
        _connectedDevices.TryAdd(e.DeviceInfo.SerialNumber, e.DeviceStatus);
        _deviceConnectionsInfo.TryAdd(e.DeviceInfo.SerialNumber, e.DeviceInfo);
        _dashboardPresenter.AddDevice(e.DeviceInfo.SerialNumber, e.DeviceInfo.DisplaySerialNumber);
        _listPresenter.AddDevice(e.DeviceInfo.SerialNumber, e.DeviceInfo.DisplaySerialNumber);
    }

    private void OnDeviceStatusChangedEvent(object sender, DeviceStatusEventArgs e)
    {
        _logger.Debug($"DeviceStatus updated for device with serial number: {e.SerialNumber}, " +
                      $"connection status: {e.Status.ConnectionStatus} isMeasuring: {e.Status.IsMeasuring}");
        // The indexer requires the serial to be in _connectedDevices already. Teardown only runs
        // on a switch from measuring to not measuring, so a repeated idle status does nothing.
        if (_connectedDevices[e.SerialNumber].IsMeasuring && !e.Status.IsMeasuring)
        {
            if (_activeMeasurementThreads.TryGetValue(e.SerialNumber, out var cancellationTokenSource))
            {
                _logger.Debug("Done monitoring for " + e.SerialNumber + ", cancelling cancellation token source");
                cancellationTokenSource.Cancel();
            }

            if (_activeMeasurements.TryGetValue(e.SerialNumber, out var activeMeasurement))
            {
                // The Measurement is marked inactive before its entry is dropped, so callers that
                // still hold it can see that it ended.
                activeMeasurement.IsActive = false;
            }
            _activeMeasurementThreads.Remove(e.SerialNumber);
            _activeMeasurements.Remove(e.SerialNumber);

            // Also set "is measuring" to false in the dashboard.
            var displaySerialNumber = _deviceConnectionsInfo[e.SerialNumber].DisplaySerialNumber;

            var deviceStatusInfo = new DeviceLiveStatus(e.SerialNumber)
            {
                ChannelId = displaySerialNumber ?? e.SerialNumber,
                DeviceMeasurementStatus = DeviceMeasurementStatus.NotMeasuring
            };
            UpdateDeviceLiveStatus(deviceStatusInfo);
        }

        // The new status is stored after the comparison, because the comparison needs the previous
        // value.
        _connectedDevices[e.SerialNumber] = e.Status;
    }

    private void OnMeasurementAddedEvent(object sender, MeasurementAddedEventArgs e)
    {
        _logger.Debug("New measurement for device with serial number: " + e.SerialNumber);
        ArgumentNullException.ThrowIfNull(_indexDatabaseConnection, nameof(_indexDatabaseConnection));
        var measurementInfo = _indexDatabaseConnection.GetMeasurementInfo(e.FileName);
        // This marks the stored status as measuring, which is the condition the status-changed
        // handler checks before it tears down monitoring.
        if (_connectedDevices.TryGetValue(e.SerialNumber, out var deviceStatus) && !deviceStatus.IsMeasuring)
        {
            deviceStatus.IsMeasuring = true;
        }

        // A device that has no stored status still gets monitoring, because this call does not
        // depend on the lookup above.
        StartStatusMonitoring(e.SerialNumber, measurementInfo);
    }
}
