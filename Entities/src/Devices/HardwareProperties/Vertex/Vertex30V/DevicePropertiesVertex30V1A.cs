/*
 * Supplies the Vertex.30V1A capability record for an Atmel controller: CR_D_1A, ±1 A and ±10 V
 * applied limits, with constants passed by position.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex30V;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertex30V1A
{
    /// <summary>
    /// Returns a newly built object every time.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Holds the same values as the Vertex.20V1A PIP Atmel table apart from the model name. The
        // Vertex.30V2A table differs from this one only in its name and its ±2.5 A applied
        // current. Keep all three aligned when a shared flag changes.
        return new DeviceHardwareProperties("Vertex.30V1A", ControllerType.CT_Atmel, CurrentRange.CR_D_1A,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_1A,
            AppliedCurrent.AC_NEG_1A, AppliedPotential.AP_POS_10V, AppliedPotential.AP_NEG_10V,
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
