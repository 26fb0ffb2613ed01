/*
 * Builds the fallback profile used when a lookup has no dedicated entry for a device type. The
 * only input is a piece of text for the name; every limit and flag is a fixed literal passed by
 * position to the DeviceHardwareProperties constructor. DevicePropertiesHelperMethods calls it
 * with "Type " plus the super type's name for super types it does not route.
 * DevicePropertiesHelperMethodsXP calls it with the XP super type's name for XP device types it
 * has no case for.
 */
using Entities.Devices.Enums;
using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties
{
    /// <summary>
    /// Holds no state; every call builds a fresh struct value from the same literals.
    /// </summary>
    internal static class DeviceHardwarePropertiesGeneric
    {
        /// <summary>
        /// The name is "Generic " followed by the argument, so the XP lookup's fallback produces
        /// "Generic XP" and the top-level fallback produces "Generic Type " followed by the super
        /// type's name. The argument affects only the name; the capabilities are identical for
        /// every device type.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties(string deviceType)
        {
            // Each literal lands in the constructor parameter at the same position. The trailing
            // comments label only some slots, and an unlabeled bool right after a labeled one is
            // that feature's default. Unlike the XP profiles, this profile reports every analog
            // and digital line as present, supports LinScan and turns it on by default, has no
            // Impedance support, and sets Ext50V, Pda, We32 and We04 to true. AnaOut_10 makes
            // ExternalBipotentiostatHwSupported true. Its extended-range pair equals the
            // constructor's defaults, so PotentialAppliedMax(true) gives AP_NEG_4_096V.
            return new DeviceHardwareProperties("Generic " + deviceType,
                                                ControllerType.CT_Atmel,
                                                CurrentRange.CR_D_100mA,
                                                CurrentRange.CR_D_100pA,
                                                CurrentRange.CR_D_100pA,
                                                CurrentRange.CR_D_10nA,
                                                DeviceProperties.AppliedCurrent.AC_POS_0_35A,
                                                DeviceProperties.AppliedCurrent.AC_NEG_0_35A,
                                                DeviceProperties.AppliedPotential.AP_POS_10V,
                                                DeviceProperties.AppliedPotential.AP_NEG_10V,
                                                DeviceProperties.DirectConnectStateType.csd_0,
                                                true,
                                                true,
                                                true,
                                                false,
                                                1.0,
                                                1.0,
                                                true,
                                                true,
                                                DeviceProperties.AnalogOutType.AnaOut_10,
                                                false, 2,
                                                true,
                                                true,
                                                true,
                                                true,
                                                true,
                                                true,
                                                true,
                                                true,
                                                true,
                                                DeviceProperties.AppliedPotential.AP_NEG_4_096V,
                                                DeviceProperties.AppliedPotential.AP_POS_4_096V,
                                                true,
                                                PotentialRangeType.PRT_DEFAULT,
                                                true, // irFeedback
                                                true,
                                                true,
                                                true,
                                                CurrentRangeBiStat.CRB_10nA,
                                                CurrentRangeBiStat.CRB_100pA,
                                                CurrentRangeBiStat.CRB_10mA,
                                                false, // ics
                                                false,
                                                false, // biStat
                                                false, // biStat default
                                                true, // linScan
                                                true, // linScan default
                                                false, // coulometer
                                                false,
                                                false, // hiSens
                                                false, // hiSens default
                                                false, // config20V
                                                false,
                                                false, // impedance
                                                false,
                                                false, // xR
                                                false,
                                                false, // complianceConfig
                                                false,
                                                false, // impedance1MHz
                                                false,
                                                false, // vertexIO
                                                false,
                                                false, // vertex10A
                                                false,
                                                false, // atmel18Bit
                                                false,
                                                false, // demoStatPro
                                                false,
                                                true, // demoDevice
                                                false,
                                                false, // extendedRange
                                                false,
                                                false, // measurePotentialAtWE2Supported
                                                false, // canIdentify
                                                DeviceDummyResistorSet.DRS_None,
                                                true, // eDoublerSupported
                                                true, // e50Supported
                                                true, // ext50Supported
                                                true, // pdaHwSupported
                                                true, // we32HwSupported
                                                true); // we04HwSupported
        }
    }
}
