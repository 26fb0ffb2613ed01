/*
 * Builds the profile named "CompactStat.h20250", returned for DeviceType.CompactStat_H_ip020.
 * Compared with the base H profile, it uses AC_POS_0_250A and AC_NEG_0_250A, 20V for both
 * applied-potential pairs, and csd_1. The CurrentRange values and all bool and integer arguments
 * stay the same.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesCompactStatH_ip020
    {
        /// <summary>
        /// Has no branches, so the same values come back on every call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The E and CompactStat2 ip020 profiles pass PRT_20V, but this one passes
            // PotentialRangeType.PRT_DEFAULT alongside its 20V applied-potential pairs. The model
            // string shares its text after the dot with the CompactStat2 ip020 profile. The
            // prefixes differ, CompactStat versus CompactStat2, so the two strings are not equal.
            return new DeviceHardwareProperties(
                "CompactStat.h20250",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_1A,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                AppliedCurrent.AC_POS_0_250A,
                AppliedCurrent.AC_NEG_0_250A,
                AppliedPotential.AP_POS_20V,
                AppliedPotential.AP_NEG_20V,
                DirectConnectStateType.csd_1,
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
                AppliedPotential.AP_POS_20V,
                AppliedPotential.AP_NEG_20V,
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
