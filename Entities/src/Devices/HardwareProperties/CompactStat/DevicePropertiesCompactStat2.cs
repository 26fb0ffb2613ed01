/*
 * Builds the capability profile for the second-generation compact unit on a CT_Atmel controller.
 * The profile has current-range arguments CR_D_1A, CR_D_10pA, CR_D_1pA and CR_D_10pA, ±0.03 A
 * applied current and ±10 V applied potential. It also has AnaOut_10 analog output, an integer
 * setting of 2 and DRS_7_100 as its dummy resistor set. Each call returns a newly constructed
 * DeviceHardwareProperties, with no caching.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    /// <summary>
    /// Field-less holder for the factory. The profile is only the argument list.
    /// </summary>
    internal static class DevicePropertiesCompactStat2
    {
        /// <summary>
        /// Parameterless. Repeated calls produce profiles from the same constant values.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // This differs from the _ip006 and _ip010 classes in the name, the applied-current
            // pair, and the first two booleans after the three CurrentRangeBiStat values, which
            // are true here and false in both of those. Every other argument, including the
            // trailing six true values, matches. A shared change must therefore be copied into all
            // three files, keeping the positional order, since most neighbours are bools.
            return new(
                "CompactStat2.h",
                ControllerType.CT_Atmel,

                    CurrentRange.CR_D_1A,
                    CurrentRange.CR_D_10pA,
                    CurrentRange.CR_D_1pA,
                    CurrentRange.CR_D_10pA,
                    AppliedCurrent.AC_POS_0_03A,
                    AppliedCurrent.AC_NEG_0_03A,
                    AppliedPotential.AP_POS_10V,
                    AppliedPotential.AP_NEG_10V,

                    DirectConnectStateType.csd_0,
                    true,
                    true,
                    true,
                    false,
                    1,
                    1,
                    true,
                    false,
                    AnalogOutType.AnaOut_10,
                    false,
                    2,
                    true,
                    true,
                    true,
                    true,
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
                    CurrentRangeBiStat.CRB_1pA,
                    CurrentRangeBiStat.CRB_10mA,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    false,
                    false,
                    true,
                    true,
                    false,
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
                    false,
                    false,
                    DeviceDummyResistorSet.DRS_7_100,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true);
        }
    }
}
