/*
 * Supplies the Vertex.20V1A capability record for a MicroPC controller in its PIP form, built
 * fresh from positional constants on each call.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex20V;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertex20V1A_PIP_MicroPC
{
    /// <summary>
    /// Each call returns a new object holding only the constants below.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Produces the same values as the non-PIP Vertex.20V1A MicroPC table, so the PIP suffix
        // does not change the result. It differs from the PIP Atmel table in the controller type
        // and in several trailing booleans.
        return new DeviceHardwareProperties("Vertex.20V1A", ControllerType.CT_MicroPC, CurrentRange.CR_D_1A,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_1A,
            AppliedCurrent.AC_NEG_1A, AppliedPotential.AP_POS_10V, AppliedPotential.AP_NEG_10V,
            DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0, true,
            false, AnalogOutType.AnaOut_10, false, 2, true, true, true, true, false, true, true, true, true,
            AppliedPotential.AP_NEG_4_096V, AppliedPotential.AP_POS_4_096V, true, PotentialRangeType.PRT_DEFAULT, true,
            true, true, true,
            CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA, false, false, true,
            false, true,
            true, false, false, true, true, false, false, true, true, false, false, true, false, true, true, false, false,
            false, false, false, false, false, false, true, false, false, false, true, false,
            DeviceDummyResistorSet.DRS_None,
            true, true, true, true, true, true);
    }
}
