/*
 * Contract for a live device dashboard. The host adds and removes devices by serial number, pushes
 * live status and status display settings, and listens for requests to open a detail view.
 */
using CycliLab.Dashboard;
using CycliLab.Events;
using CycliLab.Main.SettingsScreen;
using Entities.MeasurementData.MeasurementObjects;
using System;

namespace CycliLab.DashboardView
{
    interface IDashboardView
    {
        event EventHandler<LiveDetailViewEventArgs> OpenDetailView;

        DashboardViewControl GetView();

        void AddDevice(string serialNumber, string displaySerialNumber);

        void RemoveDevice(string serialNumber);

        void UpdateStatus(DeviceLiveStatus status);

        void UpdateDashboardStatusSettings(DeviceLiveStatusSettings statusSettings);
    }
}
