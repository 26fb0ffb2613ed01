/*
 * Builds the capability profile for the _ip010 variant of the second-generation compact unit on a
 * CT_Atmel controller. It uses the same current-range values, ±10 V applied-potential limits and
 * trailing settings as the _ip006 variant, but with ±1 A applied current. Every call constructs
 * and returns a fresh DeviceHardwareProperties, and no instance is kept.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    /// <summary>
    /// No fields. The factory's argument list is the whole profile.
    /// </summary>
    internal static class DevicePropertiesCompactStat2_ip010
    {
        /// <summary>
        /// Parameterless and constant, so all units of this variant receive the same profile
        /// values.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Only the name string and the ±1 A applied-current pair separate this from
            // DevicePropertiesCompactStat2_ip006. Like that variant, it passes false for the first
            // two booleans after the three CurrentRangeBiStat values, where
            // DevicePropertiesCompactStat2 passes true. Because most arguments are unnamed bools,
            // keep each in its place when editing, or a value silently moves onto the neighbouring
            // parameter.
            return new(
                "CompactStat2.h10800",
                ControllerType.CT_Atmel,

                    CurrentRange.CR_D_1A,
                    CurrentRange.CR_D_10pA,
                    CurrentRange.CR_D_1pA,
                    CurrentRange.CR_D_10pA,
                    AppliedCurrent.AC_POS_1A,
                    AppliedCurrent.AC_NEG_1A,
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
