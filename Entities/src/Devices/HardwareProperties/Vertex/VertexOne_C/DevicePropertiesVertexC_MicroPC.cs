/*
 * Supplies the fixed capability record for a Vertex.C unit on a MicroPC controller. It is built
 * from one constructor call with positional constants, and nothing is read from the device or
 * cached.
 */
using Entities.Devices.Enums;
// ReSharper disable IdentifierTypo

namespace Entities.Devices.HardwareProperties.Vertex.VertexOne_C;

using Entities.Devices.Enums.DeviceProperties;

internal static class DevicePropertiesVertexC_MicroPC
{
    /// <summary>
    /// Builds a new object on every call, so callers never share an instance.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Holds the same values as the Vertex.One MicroPC table except for the model name and the
        // ±0.35 A applied-current limits in place of ±0.1 A. Arguments bind by position, so
        // swapping two adjacent booleans still compiles but changes their meaning.
        return new DeviceHardwareProperties("Vertex.C", ControllerType
            .CT_MicroPC, CurrentRange.CR_D_100mA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_100pA, CurrentRange.CR_D_10nA,
            AppliedCurrent.AC_POS_0_35A, AppliedCurrent.AC_NEG_0_35A, AppliedPotential.AP_POS_10_6V,
            AppliedPotential.AP_NEG_10_6V, DirectConnectStateType.csd_0, true, true, true, false, 1.0, 1.0,
            false, false, AnalogOutType.AnaOut_10, false, 1, false, false, false, false, false, true, true,
            true, true, AppliedPotential.AP_NEG_4_096V, AppliedPotential.AP_POS_4_096V, true,
            PotentialRangeType.PRT_DEFAULT, true, true, true, true,
            CurrentRangeBiStat.CRB_10nA, CurrentRangeBiStat.CRB_100pA, CurrentRangeBiStat.CRB_10mA, false, false, false,
            false, true, true, false, false, true, true, false, false, true, true, false, false, false, false, true, true,
            false, false, false, false, false, false, false, false, true, false, false, false, false, false,
            DeviceDummyResistorSet.DRS_None, true, true, true, false, true, true);
    }
}
