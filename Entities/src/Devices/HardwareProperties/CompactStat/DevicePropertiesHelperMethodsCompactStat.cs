/*
 * Maps a DeviceType from the compact instrument family to its fixed hardware profile by
 * dispatching to one static profile class per model. Any type not listed falls back to a generic
 * profile keyed by the family name. Callers pass the type and get back a DeviceHardwareProperties,
 * and no state is kept between calls.
 */
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesHelperMethodsCompactStat
    {
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceType deviceType)
        {
            // Each case label is a distinct enum constant, so case order does not matter. A
            // DeviceType added to the enum without a case here silently gets the generic profile,
            // with no compile error and no exception from this switch.
            switch (deviceType)
            {
                case DeviceType.CompactStat:
                    return DevicePropertiesCompactStat.GetDeviceProperties();
                case DeviceType.CompactStat_E:
                    return DevicePropertiesCompactStatE.GetDeviceProperties();
                case DeviceType.CompactStat_E_ip010:
                    return DevicePropertiesCompactStatE_ip010.GetDeviceProperties();
                case DeviceType.CompactStat_E_ip020:
                    return DevicePropertiesCompactStatE_ip020.GetDeviceProperties();
                case DeviceType.CompactStat_E_ip100:
                    return DevicePropertiesCompactStatE_ip100.GetDeviceProperties();
                case DeviceType.CompactStat_H:
                    return DevicePropertiesCompactStatH.GetDeviceProperties();
                case DeviceType.CompactStat_H_ip010:
                    return DevicePropertiesCompactStatH_ip010.GetDeviceProperties();
                case DeviceType.CompactStat_H_ip020:
                    return DevicePropertiesCompactStatH_ip020.GetDeviceProperties();
                case DeviceType.CompactStat_H_ip100:
                    return DevicePropertiesCompactStatH_ip100.GetDeviceProperties();
                case DeviceType.CompactStat_H_ip200:
                    return DevicePropertiesCompactStatH_ip200.GetDeviceProperties();
                case DeviceType.CompactStat_H_ip006:
                    return DevicePropertiesCompactStatH_ip006.GetDeviceProperties();
                case DeviceType.CompactStat2:
                    return DevicePropertiesCompactStat2.GetDeviceProperties();
                case DeviceType.CompactStat2_ip010:
                    return DevicePropertiesCompactStat2_ip010.GetDeviceProperties();
                case DeviceType.CompactStat2_ip020:
                    return DevicePropertiesCompactStat2_ip020.GetDeviceProperties();
                case DeviceType.CompactStat2_ip100:
                    return DevicePropertiesCompactStat2_ip100.GetDeviceProperties();
                case DeviceType.CompactStat2_ip200:
                    return DevicePropertiesCompactStat2_ip200.GetDeviceProperties();
                case DeviceType.CompactStat2_ip006:
                    return DevicePropertiesCompactStat2_ip006.GetDeviceProperties();
                // Reached for every DeviceType not listed above, including types from other
                // instrument families, so an unknown type is not rejected here.
                default:
                    // DeviceSuperType.CompactStat.ToString() yields the enum member's name,
                    // "CompactStat", which is the only value passed to the generic builder.
                    return DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceSuperType.CompactStat.ToString());
            }
        }
    }
}
