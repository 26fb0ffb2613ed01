/*
 * Builds the profile named "CompactStat.e10800", returned for DeviceType.CompactStat_E_ip010. It
 * repeats the base E profile with two exceptions. The first CurrentRange value is CR_D_1A instead
 * of CR_D_10mA, and the applied-current pair is AC_POS_1A and AC_NEG_1A.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesCompactStatE_ip010
    {
        /// <summary>
        /// Reads no input, so the result never varies with device state or call order.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // From the base E profile it keeps csd_0, the 4_096V first potential pair, the 10V
            // second pair and PotentialRangeType.PRT_DEFAULT. The ip020 and ip100 E variants, by
            // contrast, switch to csd_1 and a named PotentialRangeType. Its applied-current pair
            // matches the one in the H ip010 profile. That H file, however, keeps CR_D_100pA in
            // the second and fourth CurrentRange slots.
            return new DeviceHardwareProperties(
                "CompactStat.e10800",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_1A,
                Entities.Devices.Enums.CurrentRange.CR_D_10nA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_10nA,
                AppliedCurrent.AC_POS_1A,
                AppliedCurrent.AC_NEG_1A,
                AppliedPotential.AP_POS_4_096V,
                AppliedPotential.AP_NEG_4_096V,
                DirectConnectStateType.csd_0,
                true,
                true,
                true,
                false,
                1.0,
                1.0,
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
                AppliedPotential.AP_POS_10V,
                AppliedPotential.AP_NEG_10V,
                true,
                PotentialRangeType.PRT_DEFAULT,
                true,
                true,
                false,
                true,
                CurrentRangeBiStat.CRB_10nA,
                CurrentRangeBiStat.CRB_1pA,
                CurrentRangeBiStat.CRB_10mA,
                true, true,
                true, true,
                true, true,
                false, false,
                true, true,
                false, false,
                true, true,
                false, false,
                false, false,
                false, false,
                false, false,
                false, false,
                false, false,
                false, false,
                true, false,
                true, true,
                false, false,
                DeviceDummyResistorSet.DRS_7_100,
                true, true,
                true, true,
                true, true
            );
        }
    }
}
