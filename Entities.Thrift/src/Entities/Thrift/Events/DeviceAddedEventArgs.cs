/*
 * Event payload announcing a newly added device, carrying its connection details and its initial
 * status exactly as passed in.
 */
using System;
using Entities.Communication;

namespace Entities.Thrift.Events;

public class DeviceAddedEventArgs : EventArgs
{
	public DeviceAddedEventArgs(DeviceConnectionInfo deviceConnectionInfo, DeviceStatus deviceStatus)
	{
		DeviceInfo = deviceConnectionInfo;
		DeviceStatus = deviceStatus;
	}

	public DeviceConnectionInfo DeviceInfo { get; set; }

	public DeviceStatus DeviceStatus { get; set; }
}
