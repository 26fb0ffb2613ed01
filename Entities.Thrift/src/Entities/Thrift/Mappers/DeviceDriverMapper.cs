/*
 * Converts device driver values in both directions between the app's DeviceDriver enum and the
 * wire-level Shared.TDeviceDriver enum, with one switch expression for each direction.
 */
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Thrift.Mappers;

public static class DeviceDriverMapper
{
	/// <summary>
	/// Four drivers map by name. Any other wire value, including Ddr_UsbDummy itself or an
	/// undefined number, falls back to Ddr_UsbDummy, so this never throws.
	/// </summary>
	internal static DeviceDriver MapFromThrift(Shared.TDeviceDriver deviceDriver)
	{
		return deviceDriver switch
		{
			Shared.TDeviceDriver.Ddr_Ftdi      => DeviceDriver.Ftdi,
			Shared.TDeviceDriver.Ddr_Atmel     => DeviceDriver.Atmel,
			Shared.TDeviceDriver.Ddr_LibUsb    => DeviceDriver.LibUsb,
			Shared.TDeviceDriver.Ddr_UsbWifi   => DeviceDriver.UsbWifi,
			_                                  => DeviceDriver.UsbDummy
		};
	}

	/// <summary>
	/// Same rule in reverse: anything outside the four named drivers becomes Ddr_UsbDummy, so
	/// unknown app values still reach the wire.
	/// </summary>
	internal static Shared.TDeviceDriver MapToThrift(DeviceDriver deviceDriver)
	{
		return deviceDriver switch
		{
			DeviceDriver.Ftdi        => Shared.TDeviceDriver.Ddr_Ftdi,
			DeviceDriver.Atmel       => Shared.TDeviceDriver.Ddr_Atmel,
			DeviceDriver.LibUsb      => Shared.TDeviceDriver.Ddr_LibUsb,
			DeviceDriver.UsbWifi     => Shared.TDeviceDriver.Ddr_UsbWifi,
			_                        => Shared.TDeviceDriver.Ddr_UsbDummy
		};
	}
}
