/*
 * Builds the capability profile for the single-channel teaching unit on a CT_Atmel controller. The
 * profile has CR_D_1mA followed by CR_D_1uA three times as its current-range arguments, ±0.005 A
 * applied current and ±2 V applied potential. These are followed by positional flags, counts and
 * settings. DevicePropertiesHelperMethodsDemoStat calls it for DeviceType.DemoStat. Each call
 * constructs a new DeviceHardwareProperties and stores nothing between calls.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DemoStat
{
    /// <summary>
    /// A field-less holder for the factory. The profile exists only as arguments.
    /// </summary>
    internal static class DevicePropertiesDemoStat
    {
        /// <summary>
        /// Parameterless, so every unit of this type receives identical values.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // This passes 0.025 twice where the module profiles pass 1, uses csd_1 as its
            // DirectConnectStateType, and ends with DRS_None and six false booleans. It differs
            // from DevicePropertiesDemoStatPro only in the name string and in one flag: counting
            // the booleans after the CurrentRangeBiStat values, the 28th is false here and true
            // there. A change intended for both profiles must be made in both files, keeping the
            // positional order intact.
            return new(
                "demoSTAT",
                ControllerType.CT_Atmel,

                    CurrentRange.CR_D_1mA,
                    CurrentRange.CR_D_1uA,
                    CurrentRange.CR_D_1uA,
                    CurrentRange.CR_D_1uA,
                    AppliedCurrent.AC_POS_0_005A,
                    AppliedCurrent.AC_NEG_0_005A,
                    AppliedPotential.AP_POS_2V,
                    AppliedPotential.AP_NEG_2V,

                    DirectConnectStateType.csd_1,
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
                    1,
                    true,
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
                    false,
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
