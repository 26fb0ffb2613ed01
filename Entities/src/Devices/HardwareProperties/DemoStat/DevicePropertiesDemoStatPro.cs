/*
 * Builds the capability profile for the Pro teaching unit on a CT_Atmel controller. It shares the
 * current-range values, ±0.005 A applied current, ±2 V applied potential and the csd_1 connection
 * state with the basic unit. DevicePropertiesHelperMethodsDemoStat returns it for
 * DeviceType.DemoStatPro. Every call builds a new DeviceHardwareProperties instead of returning a
 * shared object.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DemoStat
{
    /// <summary>
    /// No fields. All values sit in the return statement.
    /// </summary>
    internal static class DevicePropertiesDemoStatPro
    {
        /// <summary>
        /// Takes no input and always returns a profile built from the same constants.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Apart from the name string, the only difference from DevicePropertiesDemoStat is one
            // flag: counting booleans after the three CurrentRangeBiStat values, the 28th is true
            // here. Against DevicePropertiesDemoStatQuad, this differs in the name, csd_1 versus
            // csd_5, the integer argument (1 here, 0 there) and the boolean right after it (true
            // here, false there). Most arguments are positional bools, so a shifted value still
            // compiles.
            return new(
                "demoSTAT Pro",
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
