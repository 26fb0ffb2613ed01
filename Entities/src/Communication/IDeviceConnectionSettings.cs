/*
 * Common contract for USB and network settings: a serial number and a driver, both read-only here.
 */
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Communication
{
    public interface IDeviceConnectionSettings
    {
        string SerialNumber { get; }
        DeviceDriver DeviceDriver { get; }
    }
}
