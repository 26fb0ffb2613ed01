/*
 * Builds the profile named "CompactStat.e", returned for DeviceType.CompactStat_E. It uses the
 * CT_MicroPC controller, csd_0, AnaOut_0_4 and the integer 8, values shared by all E and H
 * profiles here. The E variant files keep its bool values unchanged. They vary only the current
 * ranges, the applied current, the potentials, the csd value and the PotentialRangeType.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesCompactStatE
    {
        /// <summary>
        /// Returns a fresh object each time, so a caller that changes its copy cannot affect later
        /// lookups.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // This base profile pairs CR_D_10mA with AC_POS_0_035A and AC_NEG_0_035A and with the
            // 4_096V applied-potential pair. Every E profile has CR_D_10nA in the second and
            // fourth CurrentRange slots, while the H profiles put CR_D_100pA there.
            return new DeviceHardwareProperties(
                "CompactStat.e",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_10mA,
                Entities.Devices.Enums.CurrentRange.CR_D_10nA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_10nA,
                AppliedCurrent.AC_POS_0_035A,
                AppliedCurrent.AC_NEG_0_035A,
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
