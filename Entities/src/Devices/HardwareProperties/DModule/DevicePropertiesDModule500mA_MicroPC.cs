/*
 * Builds the fixed capability profile for the 500 mA module variant on a CT_MicroPC controller,
 * the one without the PIP suffix. The profile has CR_D_10A as its first current-range argument,
 * ±0.5 A applied current and ±10 V applied potential, followed by positional flags and settings.
 * The helper switch returns it for DModule500mA_MicroPC. Every call constructs and returns a new
 * DeviceHardwareProperties.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DModule
{
    /// <summary>
    /// Static and stateless. The profile exists only as constructor arguments.
    /// </summary>
    internal static class DevicePropertiesDModule500mA_MicroPC
    {
        /// <summary>
        /// Parameterless, so the profile is the same for every unit reported as this device type.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // This matches DevicePropertiesDModule500mA_PIP_MicroPC_rev0 in every argument except
            // two. The analog output type is AnaOut_0_4 instead of AnaOut_10, and the dummy
            // resistor set is DRS_7_100 instead of DRS_None. All other values are identical,
            // including the 34 booleans after the CurrentRangeBiStat arguments and the six after
            // the resistor set. A change intended for both variants therefore has to be copied by
            // hand into both files.
            return new(
                "dModule 500mA",
                ControllerType.CT_MicroPC,

                    CurrentRange.CR_D_10A,
                    CurrentRange.CR_D_100pA,
                    CurrentRange.CR_D_100pA,
                    CurrentRange.CR_D_10nA,
                    AppliedCurrent.AC_POS_0_5A,
                    AppliedCurrent.AC_NEG_0_5A,
                    AppliedPotential.AP_POS_10V,
                    AppliedPotential.AP_NEG_10V,

                    DirectConnectStateType.csd_0,
                    true,
                    true,
                    true,
                    false,
                    1,
                    1,
                    false,
                    false,
                    AnalogOutType.AnaOut_0_4,
                    false,
                    0,
                    false,
                    false,
                    false,
                    false,
                    false,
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
                    true,
                    true,
                    CurrentRangeBiStat.CRB_10nA,
                    CurrentRangeBiStat.CRB_100pA,
                    CurrentRangeBiStat.CRB_10mA,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    true,
                    false,
                    false,
                    true,
                    false,
                    true,
                    true,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    true,
                    DeviceDummyResistorSet.DRS_7_100,
                    true,
                    true,
                    true,
                    false,
                    true,
                    true);
        }
    }
}
