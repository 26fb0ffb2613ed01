/*
 * Builds the capability profile for rev0 of the 500 mA module variant on a CT_Atmel controller.
 * The profile has CR_D_10A as its first current-range argument, ±0.5 A applied current and ±10 V
 * applied potential, followed by a fixed run of flags, counts and enum settings. The helper switch
 * returns it for DModule500mA_PIP_Atmel_0. Each call builds a new DeviceHardwareProperties, so
 * callers never receive a shared instance from this class.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DModule
{
    /// <summary>
    /// No fields. Every value sits in the return statement.
    /// </summary>
    internal static class DevicePropertiesDModule500mA_PIP_Atmel_rev0
    {
        /// <summary>
        /// Deterministic: repeated calls give profiles constructed from identical arguments.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // This differs from the rev1 class only in its first CurrentRange argument: CR_D_10A
            // here, CR_D_1A there. The 2.5 A CT_Atmel profile repeats every argument here apart
            // from the name and the applied-current pair. The CT_MicroPC rev0 profile differs from
            // it in the controller type and the 25th and 26th booleans after the
            // CurrentRangeBiStat values. Arguments are positional, so a shifted value still
            // compiles.
            return new(
                "dModule 500mA",
                ControllerType.CT_Atmel,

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
                    true,
                    true,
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
