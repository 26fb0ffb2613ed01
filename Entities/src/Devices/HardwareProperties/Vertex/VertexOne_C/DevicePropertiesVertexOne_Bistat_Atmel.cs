/*
 * Supplies the Bistat form of the Vertex.One capability record for an Atmel controller, returned
 * as a new object built from positional constants on each call.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.VertexOne_C;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertexOne_Bistat_Atmel
{
    /// <summary>
    /// Has no inputs and no failure path; the result depends only on the constants below.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Identical to the plain Vertex.One Atmel table except for one flag: the third boolean
        // after CRB_10mA is true here and false there. The model name and controller are also the
        // same, so those two fields alone cannot tell the two records apart.
        return new DeviceHardwareProperties("Vertex.One", ControllerType.CT_Atmel, CurrentRange.CR_D_100mA,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_0_1A,
            AppliedCurrent.AC_NEG_0_1A, AppliedPotential.AP_POS_10_6V, AppliedPotential.AP_NEG_10_6V,
            DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0, true, false, AnalogOutType.AnaOut_10, false, 1,
            false, false, false, false, false, true, true, true, true, AppliedPotential.AP_NEG_4_096V,
            AppliedPotential.AP_POS_4_096V, true, PotentialRangeType.PRT_DEFAULT, true, true, true, true,
            CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA, false, false, true,
            false, true, true, false, false, true, true, false, false, true, true, false, false, false, false, true,
            true, false, false, false, false, true, true, false, false, true, false, false, false, false, false,
            DeviceDummyResistorSet.DRS_None, true, true, true, false, true, true);
    }
}
