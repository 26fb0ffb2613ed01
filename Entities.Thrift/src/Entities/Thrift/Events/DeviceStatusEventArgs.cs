/*
 * Event payload reporting a status change, pairing a device's serial number with its new
 * DeviceStatus; both properties stay settable.
 */
using System;
using Entities.Communication;

namespace Entities.Thrift.Events;

public class DeviceStatusEventArgs : EventArgs
{
	public DeviceStatusEventArgs(string serialNumber, DeviceStatus deviceStatus)
	{
		SerialNumber = serialNumber;
		Status = deviceStatus;
	}

	public string SerialNumber { get; set; }

	public DeviceStatus Status { get; set; }
}
