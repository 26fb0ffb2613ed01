/*
 * Builds the fixed capability profile for the 2.5 A module variant on a CT_Atmel controller. The
 * profile holds a display name, the controller type, four current-range values starting at
 * CR_D_10A, applied-current limits of ±2.5 A and applied-potential limits of ±10 V. These are
 * followed by a long positional run of flags, counts and enum settings.
 * DevicePropertiesHelperMethodsDModule calls the single factory when the device type is
 * DModule2_5A_PIP_Atmel. No state is kept between calls: each call constructs a new
 * DeviceHardwareProperties instead of handing out a stored one.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DModule
{
    /// <summary>
    /// Holds no fields. The whole profile lives in the argument list of the factory below.
    /// </summary>
    internal static class DevicePropertiesDModule2_5A_PIP_Atmel
    {
        /// <summary>
        /// Takes no input, so the result cannot vary per connected unit. A further hardware
        /// revision needs its own class and its own case in the helper switch.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // The arguments are positional and many share a type (bool, CurrentRange,
            // AppliedPotential), so swapping or inserting one still compiles but silently moves a
            // value onto the neighbouring parameter. Apart from the name string and the ±2.5 A
            // applied-current pair, every argument equals the one in
            // DevicePropertiesDModule500mA_PIP_Atmel_rev0. A setting meant to change for both
            // variants must therefore be edited in both files.
            return new(
                "dModule 2.5A",
                ControllerType.CT_Atmel,

                    CurrentRange.CR_D_10A,
                    CurrentRange.CR_D_100pA,
                    CurrentRange.CR_D_100pA,
                    CurrentRange.CR_D_10nA,
                    AppliedCurrent.AC_POS_2_5A,
                    AppliedCurrent.AC_NEG_2_5A,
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
                    AnalogOutType.AnaOut_10,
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
                    true,
                    true,
                    false,
                    false,
                    true,
                    false,
                    false,
                    false,
                    true,
                    true,
                    DeviceDummyResistorSet.DRS_None,
                    true,
                    true,
                    true,
                    false,
                    true,
                    true);
        }
    }
}
