/*
 * Builds the profile named "CompactStat.h10800", returned for DeviceType.CompactStat_H_ip010. It
 * matches the base H profile except for the applied-current pair, which is set to AC_POS_1A and
 * AC_NEG_1A.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesCompactStatH_ip010
    {
        /// <summary>
        /// Every call runs the same constructor with the same literals, so two results hold the
        /// same values while remaining separate objects.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The E ip010 profile passes the same applied-current pair and the same csd_0,
            // potential pairs and PRT_DEFAULT. The two profiles differ only in the model string
            // and in the CurrentRange values. This one keeps CR_D_100pA in the second and fourth
            // slots, where E uses CR_D_10nA, and both put CR_D_1A in the first slot.
            return new DeviceHardwareProperties(
                "CompactStat.h10800",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_1A,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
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
