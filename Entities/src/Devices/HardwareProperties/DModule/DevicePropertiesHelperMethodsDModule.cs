/*
 * Maps a DeviceType to the capability profile of one module variant by delegating to the matching
 * per-variant factory class. The switch keeps no state, so every call reaches the chosen factory
 * directly. Any DeviceType without a case, including members of other families, falls to the
 * generic family profile rather than raising an error.
 */
using Entities.Devices.Enums;
using Entities.Devices.HardwareProperties.DModule;
using Entities.Devices.Enums.DeviceProperties;


namespace Entities.Devices.HardwareProperties.DModule
{
    internal static class DevicePropertiesHelperMethodsDModule
    {
        /// <summary>
        /// Returns one profile for any input; no DeviceType value makes it throw.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceType deviceType)
        {
            switch (deviceType)
            {
                case DeviceType.DModule500mA_MicroPC:
                    return DevicePropertiesDModule500mA_MicroPC.GetDeviceProperties();

                // The _0 and _1 suffixes select the rev0 and rev1 classes. In the factories shown,
                // rev0 and rev1 differ only in their first CurrentRange value, CR_D_10A versus
                // CR_D_1A.
                case DeviceType.DModule500mA_PIP_MicroPC_0:
                    return DevicePropertiesDModule500mA_PIP_MicroPC_rev0.GetDeviceProperties();

                case DeviceType.DModule500mA_PIP_MicroPC_1:
                    return DevicePropertiesDModule500mA_PIP_MicroPC_rev1.GetDeviceProperties();

                case DeviceType.DModule500mA_PIP_Atmel_0:
                    return DevicePropertiesDModule500mA_PIP_Atmel_rev0.GetDeviceProperties();

                case DeviceType.DModule500mA_PIP_Atmel_1:
                    return DevicePropertiesDModule500mA_PIP_Atmel_rev1.GetDeviceProperties();

                case DeviceType.DModule2_5A_MicroPC:
                    return DevicePropertiesDModule2_5A_MicroPC.GetDeviceProperties();

                case DeviceType.DModule2_5A_PIP_MicroPC:
                    return DevicePropertiesDModule2_5A_PIP_MicroPC.GetDeviceProperties();

                case DeviceType.DModule2_5A_PIP_Atmel:
                    return DevicePropertiesDModule2_5A_PIP_Atmel.GetDeviceProperties();

                case DeviceType.DModule20V_PIP_Atmel:
                    return DevicePropertiesDModule20V_PIP_Atmel.GetDeviceProperties();

                case DeviceType.DModule20V500mA_PIP_Atmel:
                    return DevicePropertiesDModule20V500mA_PIP_Atmel.GetDeviceProperties();

                default:
                    // The key passed to the generic lookup is the enum member's name string, so
                    // renaming DeviceSuperType.DModule changes that key.
                    return DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceSuperType.DModule.ToString());
            }
        }
    }
}
