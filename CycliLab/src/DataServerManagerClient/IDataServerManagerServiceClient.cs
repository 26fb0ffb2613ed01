/*
 * Asynchronous client contract for the device data server: list devices, query one device's status
 * or the measurement path, and register or deregister this client on a port.
 */
using Entities.Communication;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CycliLab.DataServerManagerClient
{
    public interface IDataServerManagerServiceClient
    {
        Task<IEnumerable<DeviceConnectionInfo>> GetAllDevices(bool includeConnectedDevices);

        Task<DeviceStatus> GetDeviceStatus(string deviceId);

        Task<string> GetMeasurementPath();

        Task RegisterAsClient(int port);

        Task DeregisterAsClient(int port);
    }
}
