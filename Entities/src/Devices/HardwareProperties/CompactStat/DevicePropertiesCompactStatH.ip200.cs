/*
 * Builds the profile named "CompactStat.h20015", returned for DeviceType.CompactStat_H_ip200. It
 * keeps the base H current ranges and the 4_096V first applied-potential pair. It sets
 * AC_POS_0_03A and AC_NEG_0_03A, csd_1, 200V for the second applied-potential pair, and
 * PotentialRangeType.PRT_200V.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesCompactStatH_ip200
    {
        /// <summary>
        /// A new expression never yields null, so callers receive a profile object on every call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The CompactStat2 ip200 profile agrees with this one on the applied-current pair, the
            // second applied-potential pair and PRT_200V. The two differ in the controller, the
            // CurrentRange values, the first applied-potential pair, the analog-output type, the
            // integer and several bools, so each ip200 profile is kept as its own literal list.
            return new DeviceHardwareProperties(
                "CompactStat.h20015",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_1A,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_100pA,
                AppliedCurrent.AC_POS_0_03A,
                AppliedCurrent.AC_NEG_0_03A,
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
                AppliedPotential.AP_POS_200V,
                AppliedPotential.AP_NEG_200V,
                true,
                PotentialRangeType.PRT_200V,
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
