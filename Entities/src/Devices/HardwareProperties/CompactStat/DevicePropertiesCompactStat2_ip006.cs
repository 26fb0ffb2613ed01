/*
 * Builds the capability profile for the _ip006 variant of the second-generation compact unit on a
 * CT_Atmel controller. It uses the same current-range values and ±10 V applied-potential limits as
 * the base CompactStat2 profile, but with ±1.4 A applied current. Every call constructs a new
 * DeviceHardwareProperties, and the class holds nothing between calls.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    /// <summary>
    /// Static and field-less. The values live only in the return statement.
    /// </summary>
    internal static class DevicePropertiesCompactStat2_ip006
    {
        /// <summary>
        /// Takes no input, so every unit of this variant receives identical values.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // This matches DevicePropertiesCompactStat2_ip010 in every argument except the name
            // string and the applied-current pair, ±1.4 A here against ±1 A there. Against
            // DevicePropertiesCompactStat2, the applied current also differs, and the first two
            // booleans after the CurrentRangeBiStat values are false here and true there.
            // Arguments are positional, so an inserted or dropped value shifts the rest without a
            // compiler error.
            return new(
                "CompactStat2.h06125",
                ControllerType.CT_Atmel,

                    CurrentRange.CR_D_1A,
                    CurrentRange.CR_D_10pA,
                    CurrentRange.CR_D_1pA,
                    CurrentRange.CR_D_10pA,
                    AppliedCurrent.AC_POS_1_4A,
                    AppliedCurrent.AC_NEG_1_4A,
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
                    false,
                    false,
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
