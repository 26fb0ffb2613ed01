/*
 * Builds the profile named "CompactStat.h10030", returned for DeviceType.CompactStat_H_ip100. It
 * takes the base H current ranges and the 4_096V first applied-potential pair. It sets
 * AC_POS_0_050A and AC_NEG_0_050A, csd_1 and PotentialRangeType.PRT_100V.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    /// <summary>
    /// One of six H profile classes. Each carries its own full copy of the argument list instead of
    /// deriving from the base H profile, so a change common to all of them must be repeated in
    /// every file.
    /// </summary>
    internal static class DevicePropertiesCompactStatH_ip100
    {
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Its applied-current pair and PRT_100V match the CompactStat2 ip100 profile. That
            // profile, however, uses CT_Atmel, AnaOut_10 and the integer 2 where this one passes
            // CT_MicroPC, AnaOut_0_4 and 8. The two also differ in the first applied-potential
            // pair and in the CurrentRange values.
            return new DeviceHardwareProperties(
                "CompactStat.h10030",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_1A,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                AppliedCurrent.AC_POS_0_050A,
                AppliedCurrent.AC_NEG_0_050A,
                AppliedPotential.AP_POS_4_096V,
                AppliedPotential.AP_NEG_4_096V,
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
                AppliedPotential.AP_POS_100V,
                AppliedPotential.AP_NEG_10V,
                true,
                PotentialRangeType.PRT_100V,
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
