/*
 * Picks the GarteniaStat profile for a device type among the two variants that have a table
 * (Type 1 and Type 2). Any other value gets the generic profile keyed by the GarteniaStat super
 * type's name.
 */
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.GarteniaStat
{
    internal static class DevicePropertiesHelperMethodsGarteniaStat
    {
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceType deviceType)
        {
            return deviceType switch
            {
                DeviceType.GarteniaStat_Type_1 => DevicePropertiesGarteniaStat_Type_1.GetDeviceProperties(),
                DeviceType.GarteniaStat_Type_2 => DevicePropertiesGarteniaStat_Type_2.GetDeviceProperties(),
                _ => DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceSuperType.GarteniaStat.ToString())
            };
        }
    }
}
