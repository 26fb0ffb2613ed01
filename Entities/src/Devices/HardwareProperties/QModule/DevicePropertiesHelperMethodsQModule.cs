/*
 * Picks the qModule profile for a device type: the PIP Atmel or PIP MicroPC one, or otherwise the
 * generic profile keyed by the qModule super type's name.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.HardwareProperties.QModule;

namespace Entities.Devices.HardwareProperties.QModule
{
    internal static class DevicePropertiesHelperMethodsQModule
    {
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceType deviceType)
        {
            // The discard arm catches all other values, so no input is left unmatched.
            return deviceType switch
            {
                DeviceType.QModule_PIP_Atmel => DevicePropertiesQModule_PIP_Atmel.GetDeviceProperties(),
                DeviceType.QModule_PIP_MicroPC => DevicePropertiesQModule_PIP_MicroPC.GetDeviceProperties(),
                _ => DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceSuperType.QModule.ToString())
            };
        }
    }
}
