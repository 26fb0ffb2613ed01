/*
 * Supplies the Vertex.30V2A capability record for an Atmel controller: ±2.5 A and ±10 V applied
 * limits, built from positional constants on each call.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex30V;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertex30V2A
{
    /// <summary>
    /// Returns a new object each call.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // The top current-range constant stays CR_D_1A even though the applied current rises to
        // ±2.5 A. Apart from that applied current and the model name, every argument equals the
        // Vertex.30V1A table, including the trailing booleans and the six after DRS_None.
        return new DeviceHardwareProperties("Vertex.30V2A", ControllerType.CT_Atmel, CurrentRange.CR_D_1A,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_2_5A,
            AppliedCurrent.AC_NEG_2_5A, AppliedPotential.AP_POS_10V, AppliedPotential.AP_NEG_10V,
            DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0, true,
            false, AnalogOutType.AnaOut_10, false, 2, true, true, true, true, false, true, true, true, true,
            AppliedPotential.AP_NEG_4_096V, AppliedPotential.AP_POS_4_096V, true, PotentialRangeType.PRT_DEFAULT, true,
            true, true, true,
            CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA, false, false, true,
            false, true,
            true, false, false, true, true, false, false, true, true, false, false, true, false, true, true, false, false,
            false, false, true, true, false, false, true, false, false, false, true, false,
            DeviceDummyResistorSet.DRS_None,
            true, true, true, true, true, true);
    }
}
