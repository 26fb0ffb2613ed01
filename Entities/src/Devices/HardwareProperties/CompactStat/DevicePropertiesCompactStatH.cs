/*
 * Builds the profile named "CompactStat.h", returned for DeviceType.CompactStat_H. Its
 * CurrentRange values, CR_D_1A, CR_D_100pA, CR_D_1pA and CR_D_100pA, appear unchanged in every H
 * variant. The variants change only the applied-current pair and, for ip020, ip100 and ip200, the
 * potentials and csd value; ip100 and ip200 also name a PotentialRangeType.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesCompactStatH
    {
        /// <summary>
        /// Allocates a new profile on each call rather than caching one.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The bool and integer arguments equal those of the base E profile position by
            // position. The H and E base profiles therefore differ only in the model string and in
            // three of the four CurrentRange values. CR_D_1pA in the third slot is common to every
            // profile in this family.
            return new DeviceHardwareProperties(
                "CompactStat.h",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_1A,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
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
