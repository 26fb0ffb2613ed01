/*
 * Supplies the capability record reported under the model name Vertex.50V1A on an Atmel
 * controller: CR_D_1A, ±1 A and ±10 V applied limits, and the integer argument 2.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex50V;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertex50V
{
    /// <summary>
    /// Each call builds a new object from the constants below.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Matches the Vertex.30V1A table up to the trailing booleans but sets several of those
        // flags differently. Note that the model string is Vertex.50V1A while the class name omits
        // the 1A.
        return new DeviceHardwareProperties("Vertex.50V1A", ControllerType.CT_Atmel, CurrentRange.CR_D_1A,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_1A,
            AppliedCurrent.AC_NEG_1A, AppliedPotential.AP_POS_10V, AppliedPotential.AP_NEG_10V,
            DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0, true,
            false, AnalogOutType.AnaOut_10, false, 2, true, true, true, true, false, true, true, true, true,
            AppliedPotential.AP_NEG_4_096V, AppliedPotential.AP_POS_4_096V, true, PotentialRangeType.PRT_DEFAULT, true,
            true, true, true,
            CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA, false, false, true,
            false, true,
            true, false, false, true, true, false, false, true, true, false, false, false, false, true, true, false,
            false, false, false, true, true, false, false,
            true, false, false, false, true, false, DeviceDummyResistorSet.DRS_None, true, true, true, true, true, true);
    }
}
