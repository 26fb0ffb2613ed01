/*
 * Chooses one of the teaching-unit capability profiles by DeviceType and delegates to its factory
 * class. Any other DeviceType gets the generic family profile instead of an error.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DemoStat
{
    internal static class DevicePropertiesHelperMethodsDemoStat
    {
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceType deviceType)
        {
            switch (deviceType)
            {
                case DeviceType.DemoStat:
                    return DevicePropertiesDemoStat.GetDeviceProperties();

                case DeviceType.DemoStatPro:
                    return DevicePropertiesDemoStatPro.GetDeviceProperties();

                case DeviceType.QuadChannelDemoStat:
                    return DevicePropertiesDemoStatQuad.GetDeviceProperties();

                default:
                    // The generic lookup receives the DeviceSuperType member's name as its key.
                    return DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceSuperType.DemoStat.ToString());
            }
        }
    }
}
