/*
 * Picks the OctoStat profile for a device type. Only the 200.DC model has a table of its own; the
 * 30, 200 and 5000 models (PIP Atmel and PIP MicroPC forms) and any other value get the generic
 * profile keyed by the OctoStat super type's name.
 */
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.HardwareProperties.SModule.sModule10A;
using Entities.Devices.HardwareProperties.SModule.sModule20A;
using Entities.Devices.HardwareProperties.SModule.sModule20V;
using Entities.Devices.HardwareProperties.SModule.sModule100V;

namespace Entities.Devices.HardwareProperties.OctoStat
{
    internal static class DevicePropertiesHelperMethodsOctoStat
    {

        /// <summary>
        /// Each call builds a new profile through the chosen variant's method; nothing is cached
        /// here.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceType deviceType)
        {
            // The discard arm catches every value not listed, including device types of other
            // product lines. Passing another line's type therefore yields the generic OctoStat
            // profile instead of an exception. The 30, 200 and 5000 PIP models have no table of
            // their own, so they get the generic OctoStat profile as well.
            return deviceType switch
            {
                DeviceType.OctoStat200DC => DevicePropertiesOctoStat200DC.GetDeviceProperties(),

                _ => DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceSuperType.OctoStat.ToString())
            };

        }

    }
}
