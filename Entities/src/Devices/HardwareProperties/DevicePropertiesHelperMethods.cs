/*
 * Top-level lookup of a device type's hardware profile. It asks the device type for its super type
 * and routes to that family's lookup, which in turn picks the model; super types without a branch
 * fall back to the generic profile. Calls are stateless and may be made in any order.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;
using Entities.Devices.HardwareProperties.CompactStat;
using Entities.Devices.HardwareProperties.DemoStat;
using Entities.Devices.HardwareProperties.DModule;
using Entities.Devices.HardwareProperties.HE80;
using Entities.Devices.HardwareProperties.ZenraNix;
using Entities.Devices.HardwareProperties.GarteniaStat;
using Entities.Devices.HardwareProperties.OctoStat;
using Entities.Devices.HardwareProperties.PocketStat;
using Entities.Devices.HardwareProperties.QModule;
using Entities.Devices.HardwareProperties.SModule;
using Entities.Devices.HardwareProperties.TestBoards;
using Entities.Devices.HardwareProperties.Vertex;
using Entities.Devices.HardwareProperties.XP;
using System;

namespace Entities.Devices.HardwareProperties
{
    internal static class DevicePropertiesHelperMethods
    {
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceProperties.DeviceType deviceType)
        {
            // Only the super type decides the branch; the full device type is passed on so the
            // family lookup can pick the model.
            DeviceProperties.DeviceSuperType deviceSuperType = deviceType.GetDeviceSuperType();

            // The default arm names the profile "Generic Type " plus the super type's name. An XP
            // device type with no XP case takes the XP branch instead and gets "Generic XP" from
            // that family's fallback, so the two fallback names differ.
            return deviceSuperType switch
            {
                DeviceProperties.DeviceSuperType.CompactStat => DevicePropertiesHelperMethodsCompactStat.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.DemoStat => DevicePropertiesHelperMethodsDemoStat.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.GarteniaStat => DevicePropertiesHelperMethodsGarteniaStat.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.OctoStat => DevicePropertiesHelperMethodsOctoStat.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.PocketStat => DevicePropertiesHelperMethodsPocketStat.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.ZenraNix => DevicePropertiesHelperMethodsZenraNix.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.DModule => DevicePropertiesHelperMethodsDModule.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.QModule => DevicePropertiesHelperMethodsQModule.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.SModule => DevicePropertiesHelperMethodsSModule.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.Vertex => DevicePropertiesHelperMethodsVertex.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.HE80 => DevicePropertiesHelperMethodsHE80.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.XP => DevicePropertiesHelperMethodsXP.GetDeviceProperties(deviceType),
                DeviceProperties.DeviceSuperType.PipTestBoard => DevicePropertiesHelperMethodsTestBoard.GetDeviceProperties(deviceType),
                _ => DeviceHardwarePropertiesGeneric.GetDeviceProperties("Type " + deviceSuperType.ToString())
            };
        }
    }
}
