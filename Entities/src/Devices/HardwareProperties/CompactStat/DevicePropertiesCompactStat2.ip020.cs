/*
 * Builds the fixed capability profile named "CompactStat2.h20250" from literal values alone;
 * nothing is read from the instrument or from settings. DevicePropertiesHelperMethodsCompactStat
 * returns it for DeviceType.CompactStat2_ip020. The three CompactStat2 profiles here share every
 * value except the applied-current pair, the two applied-potential pairs and the
 * PotentialRangeType.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesCompactStat2_ip020
    {
        /// <summary>
        /// Constructs a new instance on each call, so no profile object is shared between callers.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The arguments are positional and unnamed, so each one's meaning rests only on the
            // constructor's parameter order. Inserting or dropping a value in the long bool runs
            // shifts every later bool without a compile error. Here the second applied-potential
            // pair and PRT_20V both name 20V.
            return new DeviceHardwareProperties(
                "CompactStat2.h20250",
                ControllerType.CT_Atmel,
                Enums.CurrentRange.CR_D_1A,
                Enums.CurrentRange.CR_D_10pA,
                Enums.CurrentRange.CR_D_1pA,
                Enums.CurrentRange.CR_D_10pA,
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
                AppliedPotential.AP_POS_20V,
                AppliedPotential.AP_NEG_20V,
                true,
                PotentialRangeType.PRT_20V,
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
