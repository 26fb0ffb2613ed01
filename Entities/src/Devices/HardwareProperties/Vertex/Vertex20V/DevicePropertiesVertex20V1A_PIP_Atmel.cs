/*
 * Supplies the Vertex.20V1A capability record for an Atmel controller in its PIP form, built from
 * positional constants on every call.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex20V;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertex20V1A_PIP_Atmel
{
    /// <summary>
    /// Returns a newly constructed object; there are no inputs and no failure path.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Identical to the Vertex.30V1A table except for the model name. Compared with the 20V1A
        // MicroPC tables, it differs in the controller type and in several booleans in the
        // trailing run, while the other values match.
        return new DeviceHardwareProperties("Vertex.20V1A", ControllerType.CT_Atmel, CurrentRange.CR_D_1A,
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
