/*
 * Builds the fixed capability profile for the 2.5 A module variant on a CT_MicroPC controller. It
 * uses the same name string, current-range values, ±2.5 A applied-current limits and ±10 V
 * applied-potential limits as the CT_Atmel variant. The helper switch returns it for
 * DModule2_5A_PIP_MicroPC. Each call constructs a fresh DeviceHardwareProperties, and nothing is
 * stored or shared between lookups.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DModule
{
    /// <summary>
    /// A field-less holder for the factory. Any static field added here would be shared by every
    /// lookup of this device type.
    /// </summary>
    internal static class DevicePropertiesDModule2_5A_PIP_MicroPC
    {
        /// <summary>
        /// Returns a profile built from the same constant arguments on every call, regardless of
        /// which unit is attached.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Beyond the controller type, this differs from DevicePropertiesDModule2_5A_PIP_Atmel
            // in exactly four booleans. Counting the boolean arguments after the three
            // CurrentRangeBiStat values, the 13th, 14th, 25th and 26th are false here and true
            // there. Because the list is positional and mostly bool, keep that count intact when
            // editing, or a value lands on the wrong parameter without any compiler error.
            return new(
                "dModule 2.5A",
                ControllerType.CT_MicroPC,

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
                    false,
                    false,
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
