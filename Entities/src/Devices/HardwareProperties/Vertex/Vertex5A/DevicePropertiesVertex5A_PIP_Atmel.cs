/*
 * Supplies the Vertex.5A capability record for an Atmel controller in its PIP form: CR_D_10A, ±5 A
 * and ±10 V applied limits, with positional constants passed to the constructor.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex5A;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertex5A_PIP_Atmel
{
    /// <summary>
    /// Returns a new object on every call, built only from the constants below.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Shares every value with the PIP MicroPC table up to the trailing run of booleans. The
        // two differ in the controller type and in several of those trailing flags, so both tables
        // need editing when a shared capability changes.
        return new DeviceHardwareProperties("Vertex.5A", ControllerType.CT_Atmel, CurrentRange.CR_D_10A,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_5A,
            AppliedCurrent.AC_NEG_5A, AppliedPotential.AP_POS_10V, AppliedPotential.AP_NEG_10V,
            DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0, true,
            false, AnalogOutType.AnaOut_10, false, 2, true, true, true, true, false, true, true, true, true,
            AppliedPotential.AP_NEG_4_096V, AppliedPotential.AP_POS_4_096V, true, PotentialRangeType.PRT_DEFAULT, true,
            true, true, true,
            CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA, false, false, true,
            false, true,
            true, false, false, true, true, false, false, true, true, false, false, true, true, true, true, false, false,
            false, false, true, true, false, false, true, false, false, false, true, false,
            DeviceDummyResistorSet.DRS_None,
            true, true, true, true, true, true);
    }
}
