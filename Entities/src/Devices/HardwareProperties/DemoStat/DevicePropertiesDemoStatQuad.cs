/*
 * Builds the capability profile for the four-channel teaching unit on a CT_Atmel controller. It
 * reuses the single-channel current-range values, ±0.005 A applied-current limits and ±2 V
 * applied-potential limits, but passes csd_5 as its DirectConnectStateType.
 * DevicePropertiesHelperMethodsDemoStat returns it for DeviceType.QuadChannelDemoStat. Each call
 * constructs a new DeviceHardwareProperties, so nothing is shared between channels or lookups
 * through this class.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DemoStat
{
    /// <summary>
    /// Static and field-less. The profile is defined entirely by the factory's argument list.
    /// </summary>
    internal static class DevicePropertiesDemoStatQuad
    {
        /// <summary>
        /// Parameterless. The same values come back for every unit of this device type.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // This differs from DevicePropertiesDemoStatPro in four arguments: the name string,
            // csd_5 instead of csd_1, 0 instead of 1 for the integer after the AnalogOutType and
            // its following false, and false instead of true for the boolean after that integer.
            // Everything else matches, including the 34 booleans after the CurrentRangeBiStat
            // values and the six trailing false values.
            return new(
                "q-demoSTAT",
                ControllerType.CT_Atmel,

                    CurrentRange.CR_D_1mA,
                    CurrentRange.CR_D_1uA,
                    CurrentRange.CR_D_1uA,
                    CurrentRange.CR_D_1uA,
                    AppliedCurrent.AC_POS_0_005A,
                    AppliedCurrent.AC_NEG_0_005A,
                    AppliedPotential.AP_POS_2V,
                    AppliedPotential.AP_NEG_2V,

                    DirectConnectStateType.csd_5,
                    true,
                    true,
                    true,
                    true,
                    0.025,
                    0.025,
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
                    false,
                    false,
                    false,
                    false,
                    AppliedPotential.AP_NEG_4_096V,
                    AppliedPotential.AP_POS_4_096V,
                    false,
                    PotentialRangeType.PRT_DEFAULT,
                    false,
                    true,
                    false,
                    false,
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
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    DeviceDummyResistorSet.DRS_None,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false);
        }
    }
}
