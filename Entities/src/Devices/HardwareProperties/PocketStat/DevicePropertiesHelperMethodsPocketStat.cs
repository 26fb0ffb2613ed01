/*
 * Picks the pocketSTAT profile for a device type among four variants. For any other value it falls
 * back to the generic profile keyed by the PocketStat super type's name.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.HardwareProperties.OctoStat;

namespace Entities.Devices.HardwareProperties.PocketStat
{
    internal static class DevicePropertiesHelperMethodsPocketStat
    {
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceType deviceType)
        {
            // Each arm matches one distinct value, so the order of arms does not change the
            // result. The discard arm means every input gets a profile.
            return deviceType switch
            {
                DeviceType.PocketStat => DevicePropertiesPocketStat.GetDeviceProperties(),
                DeviceType.PocketStat2 => DevicePropertiesPocketStat2.GetDeviceProperties(),
                DeviceType.PocketStatDC => DevicePropertiesPocketStatDC.GetDeviceProperties(),
                DeviceType.PocketStatLC => DevicePropertiesPocketStatLC.GetDeviceProperties(),
                _ => DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceSuperType.PocketStat.ToString())
            };
        }
    }
}
