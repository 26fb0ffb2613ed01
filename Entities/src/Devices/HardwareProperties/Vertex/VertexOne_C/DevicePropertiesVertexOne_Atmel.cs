/*
 * Supplies the capability record for a Vertex.One on an Atmel controller: ±0.1 A and ±10.6 V
 * applied limits, current-range constants CR_D_100mA, CR_D_100pA and CR_D_10nA, and analog output
 * AnaOut_10.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.VertexOne_C;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertexOne_Atmel
{
    /// <summary>
    /// Returns a newly constructed object each time it is called.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Differs from the Vertex.One MicroPC table only in booleans: the one after the two 1.0
        // values is true here, and so are two more in the trailing run. The ±4.096 V pair is
        // passed negative first, the reverse of the ±10.6 V pair.
        return new DeviceHardwareProperties("Vertex.One", ControllerType.CT_Atmel, CurrentRange.CR_D_100mA, CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA, AppliedCurrent.AC_POS_0_1A, AppliedCurrent.AC_NEG_0_1A,
            AppliedPotential.AP_POS_10_6V,
            AppliedPotential.AP_NEG_10_6V, DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0, true,
            false, AnalogOutType.AnaOut_10, false, 1, false, false, false, false, false, true, true, true, true,
            AppliedPotential.AP_NEG_4_096V, AppliedPotential.AP_POS_4_096V, true, PotentialRangeType.PRT_DEFAULT, true,
            true, true, true, CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA,
            false, false, false, false, true, true, false, false, true, true, false, false, true, true, false, false,
            false, false, true, true, false, false, false, false, true, true,
            false, false, true, false, false, false, false, false, DeviceDummyResistorSet.DRS_None, true, true, true,
            false, true, true);
    }
}
