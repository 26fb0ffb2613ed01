/*
 * Builds the profile named "CompactStat.e20250", returned for DeviceType.CompactStat_E_ip020.
 * Among the E profiles it alone uses CR_D_100mA as the first CurrentRange value and 20V for both
 * applied-potential pairs. It also sets csd_1 and PotentialRangeType.PRT_20V.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    /// <summary>
    /// Holds no fields; every value comes from the literals passed below.
    /// </summary>
    internal static class DevicePropertiesCompactStatE_ip020
    {
        /// <summary>
        /// Constructs a new object on every call.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The applied-current pair, AC_POS_0_250A and AC_NEG_0_250A, matches the H ip020 and
            // CompactStat2 ip020 profiles. This file, however, passes PRT_20V where the H ip020
            // file passes PRT_DEFAULT, so those two ip020 profiles are not interchangeable. All
            // bool and integer arguments equal those of the base E profile.
            return new DeviceHardwareProperties(
                "CompactStat.e20250",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_100mA,
                Entities.Devices.Enums.CurrentRange.CR_D_10nA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_10nA,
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
                PotentialRangeType.PRT_20V,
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
