/*
 * Builds the app's Entities.Communication.DeviceConnectionInfo from the service's
 * ThriftDataServerManager.DeviceConnectionInfo field by field; the two driver fields go through
 * DeviceDriverMapper.
 */
namespace Entities.Thrift.Mappers;

public static class DeviceConnectionInfoMapper
{
	/// <summary>
	/// deviceConnectionInfo must not be null, since its members are read directly.
	/// </summary>
	public static Entities.Communication.DeviceConnectionInfo MapFromThrift(ThriftDataServerManager.DeviceConnectionInfo deviceConnectionInfo)
	{
		return new Entities.Communication.DeviceConnectionInfo(deviceConnectionInfo.SerialNumber, deviceConnectionInfo.DataServerIp)
		{
			DataServerPort         = deviceConnectionInfo.DataServerPort,
			DriverClass            = DeviceDriverMapper.MapFromThrift(deviceConnectionInfo.DriverClass),
			DriverType             = DeviceDriverMapper.MapFromThrift(deviceConnectionInfo.DriverType),
			SlotId                 = deviceConnectionInfo.SlotId,
			RackId                 = deviceConnectionInfo.RackId,
			SerialNumberDataSecure = deviceConnectionInfo.SerialNumberDataSecure ?? string.Empty,
			SerialNumberPip        = deviceConnectionInfo.SerialNumberPip ?? string.Empty,
			Description            = deviceConnectionInfo.Description ?? string.Empty,
			PId                    = deviceConnectionInfo.PId,
			VId                    = deviceConnectionInfo.VId,
			DisplaySerialNumber    = deviceConnectionInfo.DisplaySerialNumber ?? string.Empty
		};
	}
}
