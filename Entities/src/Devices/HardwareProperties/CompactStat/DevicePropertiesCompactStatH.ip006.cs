/*
 * Builds the profile named "CompactStat.h06125", returned for DeviceType.CompactStat_H_ip006. It
 * equals the base H profile except for the applied-current pair, AC_POS_1_4A and AC_NEG_1_4A,
 * which no other profile here uses.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    /// <summary>
    /// Declared like its siblings, as an internal static class with one parameterless method, so
    /// the switch in DevicePropertiesHelperMethodsCompactStat can call each profile the same way.
    /// </summary>
    internal static class DevicePropertiesCompactStatH_ip006
    {
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Keeps csd_0, the 4_096V and 10V applied-potential pairs and PRT_DEFAULT from the
            // base H profile. Its DeviceType case sits last among the H cases in the switch.
            // Because each case label is a distinct constant, that placement has no effect on
            // which profile is returned.
            return new DeviceHardwareProperties(
                "CompactStat.h06125",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_1A,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                AppliedCurrent.AC_POS_1_4A,
                AppliedCurrent.AC_NEG_1_4A,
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
