/*
 * Maps each XP device type to its model's profile class. Any other device type, including one
 * outside the XP family, falls back to the generic profile named "Generic XP".
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.XP
{
    internal static class DevicePropertiesHelperMethodsXP
    {
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceProperties.DeviceType deviceType)
        {
            DeviceHardwareProperties dhp;
            
            switch(deviceType)
            {
                case DeviceProperties.DeviceType.XP10:
                    dhp = DevicePropertiesXP10.GetDeviceProperties(); break;
                case DeviceProperties.DeviceType.XP20:
                    dhp = DevicePropertiesXP20.GetDeviceProperties(); break;
                case DeviceProperties.DeviceType.XP40_PIP_Atmel:
                    dhp = DevicePropertiesXP40_PIP_Atmel.GetDeviceProperties(); break;
                case DeviceProperties.DeviceType.XP40_PIP_MicroPC:
                    dhp = DevicePropertiesXP40_PIP_MicroPC.GetDeviceProperties(); break;
                case DeviceProperties.DeviceType.XP5:
                    dhp = DevicePropertiesXP5.GetDeviceProperties(); break;
                default:
                    // The fallback name carries no "Type " prefix, unlike the top-level lookup's
                    // fallback, so the two can be told apart by DeviceName.
                    dhp = DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceProperties.DeviceSuperType.XP.ToString());  break;
            }
            return dhp;
        }
    }
}
