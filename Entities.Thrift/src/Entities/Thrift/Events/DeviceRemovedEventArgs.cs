/*
 * Event payload announcing a removed device, identified only by its serial number.
 */
using System;

namespace Entities.Thrift.Events;

public class DeviceRemovedEventArgs : EventArgs
{
	public DeviceRemovedEventArgs(string serialNumber) => SerialNumber = serialNumber;

	public string SerialNumber { get; set; }
}
