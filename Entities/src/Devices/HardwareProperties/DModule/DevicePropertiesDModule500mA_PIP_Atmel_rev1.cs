/*
 * Builds the capability profile for rev1 of the 500 mA module variant on a CT_Atmel controller. It
 * has CR_D_1A as its first current-range argument, ±0.5 A applied current and ±10 V applied
 * potential. After those come the same flags, counts and enum settings as rev0. The helper switch
 * returns it for DModule500mA_PIP_Atmel_1. Each call constructs a new DeviceHardwareProperties and
 * keeps nothing.
 */
using Entities.Devices.Enums;

using Entities.Devices.Enums.DeviceProperties;

namespace Entities.Devices.HardwareProperties.DModule
{
    /// <summary>
    /// Field-less holder for the factory. Revision selection happens in the helper switch, not
    /// here.
    /// </summary>
    internal static class DevicePropertiesDModule500mA_PIP_Atmel_rev1
    {
        /// <summary>
        /// Takes no input. Which revision applies is decided by the DeviceType the caller passes to
        /// the helper.
        /// </summary>
        internal static DeviceHardwareProperties GetDeviceProperties()
        {
            // Only the first CurrentRange argument separates this from
            // DevicePropertiesDModule500mA_PIP_Atmel_rev0, with CR_D_1A here in place of CR_D_10A.
            // Every later value, including the 34 booleans after the CurrentRangeBiStat values and
            // the DRS_None resistor set, is repeated unchanged, so an edit shared by both
            // revisions must go into both files. The CT_MicroPC rev1 class makes the same single
            // change against its own rev0.
            return new(
                "dModule 500mA",
                ControllerType.CT_Atmel,

                    CurrentRange.CR_D_1A,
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
