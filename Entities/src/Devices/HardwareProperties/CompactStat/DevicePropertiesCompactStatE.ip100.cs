/*
 * Builds the profile named "CompactStat.e10030", returned for DeviceType.CompactStat_E_ip100. It
 * keeps the base E current ranges and the 4_096V first applied-potential pair. It changes the
 * applied-current pair to AC_POS_0_050A and AC_NEG_0_050A, csd_0 to csd_1, and the
 * PotentialRangeType to PRT_100V.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.CompactStat
{
    internal static class DevicePropertiesCompactStatE_ip100
    {
        /// <summary>
        /// Takes no arguments, so the caller picks this profile by choosing the class, as the
        /// switch in DevicePropertiesHelperMethodsCompactStat does for CompactStat_E_ip100.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Apart from the model string and the CurrentRange values, this call is identical,
            // argument by argument, to the H ip100 profile. A change meant for both ip100 variants
            // has to be made in each file.
            return new DeviceHardwareProperties(
                "CompactStat.e10030",
                ControllerType.CT_MicroPC,
                Entities.Devices.Enums.CurrentRange.CR_D_10mA,
                Entities.Devices.Enums.CurrentRange.CR_D_10nA,
                Entities.Devices.Enums.CurrentRange.CR_D_1pA,
                Entities.Devices.Enums.CurrentRange.CR_D_10nA,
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
