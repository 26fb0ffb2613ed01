/*
 * Contract for the live device list. It has the same members as the dashboard contract, so a host
 * can add, remove and update devices and handle detail-view requests the same way for both.
 */
using CycliLab.Events;
using CycliLab.Main.SettingsScreen;
using Entities.MeasurementData.MeasurementObjects;
using System;

namespace CycliLab.ListView
{
    interface IListView
    {
        event EventHandler<LiveDetailViewEventArgs> OpenDetailView;

        ListViewControl GetView();

        void UpdateStatus(DeviceLiveStatus status);

        void UpdateDashboardStatusSettings(DeviceLiveStatusSettings statusSettings);

        void AddDevice(string serialNumber, string displaySerialNumber);

        void RemoveDevice(string serialNumber);
    }
}
