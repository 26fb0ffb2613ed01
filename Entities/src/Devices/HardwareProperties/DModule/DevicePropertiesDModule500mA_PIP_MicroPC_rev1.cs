/*
 * Builds the capability profile for rev1 of the 500 mA module variant on a CT_MicroPC controller.
 * It has CR_D_1A as its first current-range argument, ±0.5 A applied current and ±10 V applied
 * potential, followed by the same positional flags and settings as the CT_MicroPC rev0 profile.
 * The helper switch returns it for DModule500mA_PIP_MicroPC_1. Each call builds a new
 * DeviceHardwareProperties rather than returning a stored object.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DModule
{
    /// <summary>
    /// No fields. The values exist only inside the factory's argument list.
    /// </summary>
    internal static class DevicePropertiesDModule500mA_PIP_MicroPC_rev1
    {
        /// <summary>
        /// Takes no input, so every unit reported as this device type receives the same profile
        /// values.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Only the first CurrentRange argument differs from
            // DevicePropertiesDModule500mA_PIP_MicroPC_rev0: CR_D_1A here against CR_D_10A there.
            // Compared with the CT_Atmel rev1 class, the controller type differs and so do the
            // 25th and 26th booleans after the CurrentRangeBiStat values, which are false here and
            // true there. Because the arguments are positional, a value inserted or dropped
            // anywhere shifts every later one without a compiler error.
            return new(
                "dModule 500mA",
                ControllerType.CT_MicroPC,

                    CurrentRange.CR_D_1A,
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
