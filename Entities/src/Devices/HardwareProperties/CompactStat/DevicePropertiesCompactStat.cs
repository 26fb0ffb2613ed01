/*
 * Builds the capability profile for the compact potentiostat on a CT_MicroPC controller. The
 * profile has CR_D_10mA followed by CR_D_10nA three times as its current-range arguments, ±0.035 A
 * applied current and ±4.096 V applied potential. It also has AnaOut_0_4 analog output, an integer
 * setting of 8 and DRS_7_100 as its dummy resistor set. Every call constructs a new
 * DeviceHardwareProperties, and nothing is stored in the class.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    /// <summary>
    /// No fields. The factory's arguments are the entire profile.
    /// </summary>
    internal static class DevicePropertiesCompactStat
    {
        /// <summary>
        /// Takes no input, so the profile is fixed for every unit reported as this device.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // This passes true for the two booleans right after the 1, 1 pair, where the module
            // profiles pass false, and ends with six true values after the resistor set. Compared
            // with DevicePropertiesCompactStat2, the 19th and 20th booleans after the
            // CurrentRangeBiStat values are false here and true there, and the earlier ranges,
            // limits and controller type differ as well. The positional layout means edits must
            // preserve each argument's place.
            return new(
                "CompactStat",
                ControllerType.CT_MicroPC,

                    CurrentRange.CR_D_10mA,
                    CurrentRange.CR_D_10nA,
                    CurrentRange.CR_D_10nA,
                    CurrentRange.CR_D_10nA,
                    AppliedCurrent.AC_POS_0_035A,
                    AppliedCurrent.AC_NEG_0_035A,
                    AppliedPotential.AP_POS_4_096V,
                    AppliedPotential.AP_NEG_4_096V,

                    DirectConnectStateType.csd_0,
                    true,
                    true,
                    true,
                    false,
                    1,
                    1,
                    true,
                    true,
                    AnalogOutType.AnaOut_0_4,
                    false,
                    8,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    true,
                    AppliedPotential.AP_NEG_4_096V,
                    AppliedPotential.AP_POS_4_096V,
                    true,
                    PotentialRangeType.PRT_DEFAULT,
                    true,
                    true,
                    false,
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
                    false,
                    false,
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
