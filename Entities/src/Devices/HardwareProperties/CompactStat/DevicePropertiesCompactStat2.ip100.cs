/*
 * Builds the profile named "CompactStat2.h10030", which DevicePropertiesHelperMethodsCompactStat
 * returns for DeviceType.CompactStat2_ip100. Like its CompactStat2 siblings, it uses the CT_Atmel
 * controller, the same CurrentRange values, csd_1, AnaOut_10 and the integer 2. These values set
 * it apart from the CT_MicroPC profiles, which pass AnaOut_0_4 and 8.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesCompactStat2_ip100
    {
        /// <summary>
        /// Has no parameters and reads no state, so repeated calls give separate objects holding
        /// the same values.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Compared with the ip020 profile, this call changes only three things. The
            // applied-current pair becomes AC_POS_0_050A and AC_NEG_0_050A, and the first
            // applied-potential pair becomes 10V. The second pair and the PotentialRangeType both
            // become 100V. The bools match ip020 position by position, so comparing the two files
            // line by line shows every difference.
            return new DeviceHardwareProperties(
                "CompactStat2.h10030",
                ControllerType.CT_Atmel,
                Enums.CurrentRange.CR_D_1A,
                Enums.CurrentRange.CR_D_10pA,
                Enums.CurrentRange.CR_D_1pA,
                Enums.CurrentRange.CR_D_10pA,
                AppliedCurrent.AC_POS_0_050A,
                AppliedCurrent.AC_NEG_0_050A,
                AppliedPotential.AP_POS_10V,
                AppliedPotential.AP_NEG_10V,
                DirectConnectStateType.csd_1,
                true,
                true,
                true,
                false,
                1.0,
                1.0,
                true,
                false,
                AnalogOutType.AnaOut_10,
                false,
                2,
                true,
                true,
                true,
                true,
                false,
                true,
                true,
                true,
                true,
                AppliedPotential.AP_POS_100V,
                AppliedPotential.AP_NEG_100V,
                true,
                PotentialRangeType.PRT_100V,
                true,
                true,
                true,
                true,
                CurrentRangeBiStat.CRB_10nA,
                CurrentRangeBiStat.CRB_1pA,
                CurrentRangeBiStat.CRB_10mA,
                false, false,
                true, true,
                true, true,
                false, false,
                true, true,
                false, false,
                true, true,
                false, false,
                false, false,
                true, true,
                false, false,
                false, false,
                false, false,
                false, false,
                true, false,
                false, false,
                false, false,
                DeviceDummyResistorSet.DRS_7_100,
                true, true,
                true, true,
                true, true
            );
        }
    }
}
