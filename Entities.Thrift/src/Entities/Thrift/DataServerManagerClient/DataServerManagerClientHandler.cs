/*
 * Receives the data server's callbacks (served by DataServerClientService.AsyncProcessor on the
 * port the program registered) and turns each into an event: the Thrift connection info and
 * status are mapped to the app's types through the mappers, then the matching event is raised
 * with its event-argument class. The events are raised on the server's thread; subscribers
 * marshal to the UI themselves.
 */
using System.Threading;
using System.Threading.Tasks;
using Entities.Thrift.Events;
using Entities.Thrift.Mappers;
using ThriftDataServerManager;

namespace Entities.Thrift.DataServerManagerClient;

public class DataServerManagerClientHandler : DataServerClientService.IAsync
{
	public event EventHandler<DeviceAddedEventArgs> DeviceAddedEventHandler;

	public event EventHandler<DeviceRemovedEventArgs> DeviceRemovedEventHandler;

	public event EventHandler<DeviceStatusEventArgs> DeviceStatusChangedEventHandler;

	public event EventHandler<MeasurementAddedEventArgs> MeasurementAddedEventHandler;

	public Task DeviceAddedAsync(DeviceConnectionInfo deviceInfo, DeviceStatus status, CancellationToken cancellationToken = default)
	{
		DeviceAddedEventHandler?.Invoke(this, new DeviceAddedEventArgs(DeviceConnectionInfoMapper.MapFromThrift(deviceInfo), DeviceStatusMapper.MapFromThrift(status)));
		return Task.CompletedTask;
	}

	public Task DeviceRemovedAsync(string serialnumber, CancellationToken cancellationToken = default)
	{
		DeviceRemovedEventHandler?.Invoke(this, new DeviceRemovedEventArgs(serialnumber));
		return Task.CompletedTask;
	}

	public Task DeviceStatusChangedAsync(string serialnumber, DeviceStatus status, CancellationToken cancellationToken = default)
	{
		DeviceStatusChangedEventHandler?.Invoke(this, new DeviceStatusEventArgs(serialnumber, DeviceStatusMapper.MapFromThrift(status)));
		return Task.CompletedTask;
	}

	public Task MeasurementAddedAsync(string serialnumber, string filename, int id, CancellationToken cancellationToken = default)
	{
		MeasurementAddedEventHandler?.Invoke(this, new MeasurementAddedEventArgs(serialnumber, filename, id));
		return Task.CompletedTask;
	}
}
