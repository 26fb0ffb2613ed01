/*
 * Builds the capability profile for rev0 of the 500 mA module variant on a CT_MicroPC controller.
 * It has CR_D_10A as its first current-range argument, ±0.5 A applied current, ±10 V applied
 * potential, AnaOut_10 analog output and DRS_None as its dummy resistor set. The helper switch
 * returns it for DModule500mA_PIP_MicroPC_0. Each call constructs a fresh
 * DeviceHardwareProperties, and no instance is cached.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DModule
{
    /// <summary>
    /// Static and stateless. Nothing but the factory method lives here.
    /// </summary>
    internal static class DevicePropertiesDModule500mA_PIP_MicroPC_rev0
    {
        /// <summary>
        /// Parameterless. Repeated calls yield profiles built from the same constant arguments.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // This differs from DevicePropertiesDModule500mA_PIP_Atmel_rev0 in the controller type
            // and in two booleans: counting after the three CurrentRangeBiStat values, the 25th
            // and 26th are false here and true there. Against DevicePropertiesDModule500mA_MicroPC
            // it differs only in the analog output type and the dummy resistor set. Against rev1
            // it differs only in the first CurrentRange value. Keep the positional order intact,
            // because most neighbours share the bool type.
            return new(
                "dModule 500mA",
                ControllerType.CT_MicroPC,

                    CurrentRange.CR_D_10A,
                    CurrentRange.CR_D_100pA,
                    CurrentRange.CR_D_100pA,
                    CurrentRange.CR_D_10nA,
                    AppliedCurrent.AC_POS_0_5A,
                    AppliedCurrent.AC_NEG_0_5A,
                    AppliedPotential.AP_POS_10V,
                    AppliedPotential.AP_NEG_10V,

                    DirectConnectStateType.csd_0,
                    true,
                    true,
                    true,
                    false,
                    1,
                    1,
                    false,
                    false,
                    AnalogOutType.AnaOut_10,
                    false,
                    0,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    true,
                    true,
                    AppliedPotential.AP_POS_10V,
                    AppliedPotential.AP_NEG_10V,
                    true,
                    PotentialRangeType.PRT_DEFAULT,
                    true,
                    true,
                    true,
                    true,
                    CurrentRangeBiStat.CRB_10nA,
                    CurrentRangeBiStat.CRB_100pA,
                    CurrentRangeBiStat.CRB_10mA,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    true,
                    DeviceDummyResistorSet.DRS_None,
                    true,
                    true,
                    true,
                    false,
                    true,
                    true);
        }
    }
}
