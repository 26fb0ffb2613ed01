/*
 * Supplies the capability record for a Vertex.One on a MicroPC controller: ±0.1 A and ±10.6 V
 * applied limits, the integer argument 1, and false for the four booleans after it.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.VertexOne_C;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertexOne_MicroPC
{
    /// <summary>
    /// Returns a new object each call, built only from the constants below.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // The Vertex.C MicroPC table holds the same values except for ±0.35 A. The Atmel variant
        // differs from this one in the boolean after the two 1.0 values, which is false here, and
        // in two trailing flags.
        return new DeviceHardwareProperties("Vertex.One", ControllerType.CT_MicroPC, CurrentRange.CR_D_100mA,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_0_1A,
            AppliedCurrent.AC_NEG_0_1A, AppliedPotential.AP_POS_10_6V, AppliedPotential.AP_NEG_10_6V,
            DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0, false, false, AnalogOutType.AnaOut_10, false, 1,
            false, false, false, false, false, true, true, true, true, AppliedPotential.AP_NEG_4_096V,
            AppliedPotential.AP_POS_4_096V, true, PotentialRangeType.PRT_DEFAULT, true, true, true, true,
            CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA, false, false, false,
            false, true, true, false, false, true, true, false, false, true, true, false, false, false, false, true,
            true, false, false, false, false, false, false, false, false, true, false, false, false, false, false,
            DeviceDummyResistorSet.DRS_None, true, true, true, false, true, true);
    }
}
