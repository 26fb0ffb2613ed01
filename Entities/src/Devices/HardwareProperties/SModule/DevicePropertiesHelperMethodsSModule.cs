/*
 * Maps a DeviceProperties.DeviceType to the matching sModule capability table by calling that
 * table's parameterless factory. Any type it does not list falls back to a generic table. The
 * using directives bring the per-model classes into scope. All eight 10V tables are declared in
 * the sModule5A_2_5A namespace, so that directive is what lets their names resolve here.
 */
using Entities.Devices.HardwareProperties.SModule.sModule10A;
using Entities.Devices.HardwareProperties.SModule.sModule20A;
using Entities.Devices.HardwareProperties.SModule.sModule5A_2_5A;
using Entities.Devices.HardwareProperties.SModule.sModule20V;
using Entities.Devices.HardwareProperties.SModule.sModule30V;
using Entities.Devices.HardwareProperties.SModule.sModule50V;
using Entities.Devices.HardwareProperties.SModule.sModule100V;

using Entities.Devices.Enums;



namespace Entities.Devices.HardwareProperties.SModule
{
    /// <summary>
    /// Stateless dispatcher that caches nothing, so every lookup builds a new
    /// DeviceHardwareProperties through the chosen factory.
    /// </summary>
    internal static class DevicePropertiesHelperMethodsSModule
    {

        /// <summary>
        /// Each branch returns at once, so no case falls through. A DeviceType without a case,
        /// whether a new sModule variant or a type from another family, silently gets the generic
        /// table and no error. Adding a model therefore needs both a factory and a case here.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties(DeviceProperties.DeviceType deviceType)
        {
            switch (deviceType)
            {
                case DeviceProperties.DeviceType.SModule10A_MicroPC:
                    return DevicePropertiesSModule10A_MicroPC.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule10A_PIP_MicroPC:
                    return DevicePropertiesSModule10A_PIP_MicroPC.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule10A_PIP_Atmel:
                    return DevicePropertiesSModule10A_PIP_Atmel.GetDeviceProperties();

                case DeviceProperties.DeviceType.SModule20A:
                    return DevicePropertiesSModule20A.GetDeviceProperties();

                // Type_0, Type_1 and PIP_MicroPC pass identical arguments. PIP_Atmel differs only
                // in ControllerType and in two of the unlabeled bools.
                case DeviceProperties.DeviceType.SModule10V2_5A_MicroPC_Type_0:
                    return DevicePropertiesSModule10V2_5A_MicroPC_Type_0.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule10V2_5A_MicroPC_Type_1:
                    return DevicePropertiesSModule10V2_5A_MicroPC_Type_1.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule10V2_5A_PIP_MicroPC:
                    return DevicePropertiesSModule10V2_5A_PIP_MicroPC.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule10V2_5A_PIP_Atmel:
                    return DevicePropertiesSModule10V2_5A_PIP_Atmel.GetDeviceProperties();

                // The same pattern as the 2.5A group: three identical MicroPC tables and one Atmel
                // table. These differ from their 2.5A counterparts only in the instance text and
                // the current bounds.
                case DeviceProperties.DeviceType.SModule10V5A_MicroPC_Type_0:
                    return DevicePropertiesSModule10V5A_MicroPC_Type_0.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule10V5A_MicroPC_Type_1:
                    return DevicePropertiesSModule10V5A_MicroPC_Type_1.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule10V5A_PIP_MicroPC:
                    return DevicePropertiesSModule10V5A_PIP_MicroPC.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule10V5A_PIP_Atmel:
                    return DevicePropertiesSModule10V5A_PIP_Atmel.GetDeviceProperties();

                // The MicroPC and PIP_MicroPC tables pass the same values. PIP_Atmel differs only
                // in ControllerType.
                case DeviceProperties.DeviceType.SModule20V2A_MicroPC:
                    return DevicePropertiesSModule20V2A_MicroPC.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule20V2A_PIP_MicroPC:
                    return DevicePropertiesSModule20V2A_PIP_MicroPC.GetDeviceProperties();
                case DeviceProperties.DeviceType.SModule20V2A_PIP_Atmel:
                    return DevicePropertiesSModule20V2A_PIP_Atmel.GetDeviceProperties();

                case DeviceProperties.DeviceType.SModule30V2A:
                    return DevicePropertiesSModule30V2A.GetDeviceProperties();

                case DeviceProperties.DeviceType.SModule50V1A:
                    return DevicePropertiesSModule50V1A.GetDeviceProperties();

                case DeviceProperties.DeviceType.SModule100V:
                    return DevicePropertiesSModule100V.GetDeviceProperties();

                // Calling ToString on an enum member yields the member's name, so the generic
                // builder receives the text SModule as its only argument.
                default:
                    return DeviceHardwarePropertiesGeneric.GetDeviceProperties(DeviceProperties.DeviceSuperType.SModule.ToString());
            }

        }
    }
}
