/*
 * Translates device status records between the app's Entities.Communication.DeviceStatus and the
 * service's ThriftDataServerManager.DeviceStatus. Each public method builds a new object field by
 * field and hands the connection state to a private overload of the same name, which is chosen by
 * its parameter type. The three boolean flags copy straight across; only Measuring and IsMeasuring
 * differ in name.
 */
using System;
using Entities.Communication;
using ThriftDataServerManager;

namespace Entities.Thrift.Mappers;

public static class DeviceStatusMapper
{
	/// <summary>
	/// deviceStatus must not be null, since its members are read directly. An unmapped connection
	/// state throws from the private overload before the result object is built.
	/// </summary>
	public static ThriftDataServerManager.DeviceStatus MapToThrift(Entities.Communication.DeviceStatus deviceStatus)
	{
		return new ThriftDataServerManager.DeviceStatus
		{
			Connection   = MapToThrift(deviceStatus.ConnectionStatus),
			IsService    = deviceStatus.IsService,
			Measuring    = deviceStatus.IsMeasuring,
			IsBatchMode  = deviceStatus.IsBatchMode
		};
	}

	public static Entities.Communication.DeviceStatus MapFromThrift(ThriftDataServerManager.DeviceStatus deviceStatus)
	{
		return new Entities.Communication.DeviceStatus
		{
			ConnectionStatus = MapFromThrift(deviceStatus.Connection),
			IsService        = deviceStatus.IsService,
			IsMeasuring      = deviceStatus.Measuring,
			IsBatchMode      = deviceStatus.IsBatchMode
		};
	}

	/// <summary>
	/// Maps the three known states by name and throws NotImplementedException for any other value,
	/// so a state added to the app enum needs its own arm here.
	/// </summary>
	private static ThriftDataServerManager.ConnectionStatus MapToThrift(Entities.Communication.ConnectionStatus connectionStatus)
	{
		return connectionStatus switch
		{
			Entities.Communication.ConnectionStatus.DISCONNECTED => ThriftDataServerManager.ConnectionStatus.DISCONNECTED,
			Entities.Communication.ConnectionStatus.CONNECTED    => ThriftDataServerManager.ConnectionStatus.CONNECTED,
			Entities.Communication.ConnectionStatus.TERMINATED   => ThriftDataServerManager.ConnectionStatus.TERMINATED,
			_                                                    => throw new NotImplementedException()
		};
	}

	/// <summary>
	/// Inverse of the outbound mapping: a value outside the three known states, such as an
	/// undefined number cast to the enum, throws ArgumentOutOfRangeException.
	/// </summary>
	private static Entities.Communication.ConnectionStatus MapFromThrift(ThriftDataServerManager.ConnectionStatus connectionStatus)
	{
		return connectionStatus switch
		{
			ThriftDataServerManager.ConnectionStatus.DISCONNECTED => Entities.Communication.ConnectionStatus.DISCONNECTED,
			ThriftDataServerManager.ConnectionStatus.CONNECTED    => Entities.Communication.ConnectionStatus.CONNECTED,
			ThriftDataServerManager.ConnectionStatus.TERMINATED   => Entities.Communication.ConnectionStatus.TERMINATED,
			_                                                     => throw new ArgumentOutOfRangeException($"Could not map input to ConnectionStatus output {connectionStatus}")
		};
	}
}
