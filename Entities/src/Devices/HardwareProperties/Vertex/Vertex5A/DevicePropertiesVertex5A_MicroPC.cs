/*
 * Supplies the Vertex.5A capability record for a MicroPC controller. It has the largest current
 * values in this set: CR_D_10A with ±5 A applied, at ±10 V rather than ±10.6 V.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex5A;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertex5A_MicroPC
{
    /// <summary>
    /// Each call returns a freshly constructed object.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // The integer argument is 2 here and the four booleans after it are all true; the
        // Vertex.One tables have 1 and false in those places. This call is identical to the
        // Vertex.5A PIP MicroPC table.
        return new DeviceHardwareProperties("Vertex.5A", ControllerType.CT_MicroPC, CurrentRange.CR_D_10A,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_5A,
            AppliedCurrent.AC_NEG_5A, AppliedPotential.AP_POS_10V, AppliedPotential.AP_NEG_10V,
            DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0, true,
            false, AnalogOutType.AnaOut_10, false, 2, true, true, true, true, false, true, true, true, true,
            AppliedPotential.AP_NEG_4_096V, AppliedPotential.AP_POS_4_096V, true, PotentialRangeType.PRT_DEFAULT, true,
            true, true, true,
            CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA, false, false, true,
            false, true,
            true, false, false, true, true, false, false, true, true, false, false, true, true, true, true, false, false,
            false, false, false, false, false, false, true, false, false, false, true, false,
            DeviceDummyResistorSet.DRS_None,
            true, true, true, true, true, true);
    }
}
