/*
 * Supplies the Bistat form of the Vertex.One capability record for a MicroPC controller, built
 * fresh from positional constants on every call.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.VertexOne_C;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertexOne_Bistat_MicroPC
{
    /// <summary>
    /// Each call builds a new object, so a caller that changes its copy does not affect other
    /// callers.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Matches the plain Vertex.One MicroPC table except that the third boolean after CRB_10mA
        // is true. It differs from the Bistat Atmel table in the controller, the boolean after the
        // two 1.0 values, and two later flags.
        return new DeviceHardwareProperties("Vertex.One", ControllerType.CT_MicroPC, CurrentRange.CR_D_100mA,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_0_1A,
            AppliedCurrent.AC_NEG_0_1A, AppliedPotential.AP_POS_10_6V, AppliedPotential.AP_NEG_10_6V,
            DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0, false, false, AnalogOutType.AnaOut_10,
            false, 1, false, false, false, false, false, true, true, true, true, AppliedPotential.AP_NEG_4_096V,
            AppliedPotential.AP_POS_4_096V, true, PotentialRangeType.PRT_DEFAULT, true, true, true, true,
            CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA, false, false, true,
            false, true,
            true, false, false, true, true, false, false, true, true, false, false, false, false, true, true, false,
            false, false, false, false, false, false, false, true, false, false, false, false, false,
            DeviceDummyResistorSet.DRS_None,
            true, true, true, false, true, true);
    }
}
