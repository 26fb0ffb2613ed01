/*
 * Event payload for a newly recorded measurement, giving the device serial number, the
 * measurement's file name and an integer Id.
 */
using System;

namespace Entities.Thrift.Events;

public class MeasurementAddedEventArgs : EventArgs
{
	public MeasurementAddedEventArgs(string serialNumber, string filename, int id)
	{
		SerialNumber = serialNumber;
		FileName     = filename;
		Id           = id;
	}

	public string SerialNumber { get; set; }

	public string FileName { get; set; }

	public int Id { get; set; }
}
