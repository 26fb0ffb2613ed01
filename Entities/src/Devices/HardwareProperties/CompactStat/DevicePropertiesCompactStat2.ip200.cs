/*
 * Builds the profile named "CompactStat2.h20015", returned for DeviceType.CompactStat2_ip200. Its
 * values follow the other CompactStat2 profiles. The applied-current pair is AC_POS_0_03A and
 * AC_NEG_0_03A, and the 200V level appears in both the second applied-potential pair and
 * PotentialRangeType.PRT_200V.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    /// <summary>
    /// Stateless static class; the profile is fixed at compile time by the literals in the
    /// constructor call.
    /// </summary>
    internal static class DevicePropertiesCompactStat2_ip200
    {
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The CompactStat2 bools differ from those of the CT_MicroPC profiles in six places:
            // the flag after the two 1.0 values, the fifth flag after the integer, the third flag
            // after the PotentialRangeType, and the first, tenth and sixteenth bool pairs. All
            // other bools match.
            return new DeviceHardwareProperties(
                "CompactStat2.h20015",
                ControllerType.CT_Atmel,
                Enums.CurrentRange.CR_D_1A,
                Enums.CurrentRange.CR_D_10pA,
                Enums.CurrentRange.CR_D_1pA,
                Enums.CurrentRange.CR_D_10pA,
                AppliedCurrent.AC_POS_0_03A,
                AppliedCurrent.AC_NEG_0_03A,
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
                AppliedPotential.AP_POS_200V,
                AppliedPotential.AP_NEG_200V,
                true,
                PotentialRangeType.PRT_200V,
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
