/*
 * Chooses hardware properties for a test board by device type: PipTestBoard gets its own profile,
 * and every other type falls back to the generic profile built from the Vertex super type name.
 */
namespace Entities.Devices.HardwareProperties.TestBoards;

using Entities.Devices.Enums;

  internal static class DevicePropertiesHelperMethodsTestBoard
{
    internal static DeviceHardwareProperties GetDeviceProperties(DeviceProperties.DeviceType deviceType)
    {
        return deviceType switch
        {
            DeviceProperties.DeviceType.PipTestBoard => DevicePropertiesPipTestBoard.GetDeviceProperties(),
            _ => DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceProperties.DeviceSuperType.Vertex.ToString())
        };
    }
}
