/*
 * Builds the capability profile of a Vertex.1A with an Atmel controller, all fixed in one
 * positional constructor call. Current ranges run from CR_D_1A down to CR_D_100pA, applied current
 * is ±1 A and applied potential is ±10 V, with AnaOut_10 analog output.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex100mA_1A;

/// <summary>
/// Hardware properties for the Vertex.1A **PIP Atmel** device.
/// </summary>
internal static class DevicePropertiesVertex1A_PIP_Atmel
{
    /// <summary>
    /// Creates a new DeviceHardwareProperties on every call.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Arguments 67 and 68 are true here; that flag pair separates this list from
        // DevicePropertiesVertex1A_PIP_MicroPC, and otherwise the two differ only in controller
        // type. This list equals DevicePropertiesVertex100mA_PIP_Atmel except for the name and the
        // ±1 A applied current.
        return new DeviceHardwareProperties(
            "Vertex.1A",
            DeviceProperties.ControllerType.CT_Atmel,
            CurrentRange.CR_D_1A,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_10nA,
            DeviceProperties.AppliedCurrent.AC_POS_1A,
            DeviceProperties.AppliedCurrent.AC_NEG_1A,
            DeviceProperties.AppliedPotential.AP_POS_10V,
            DeviceProperties.AppliedPotential.AP_NEG_10V,
            DeviceProperties.DirectConnectStateType.csd_0,
            true,
            true,
            true,
            false,
            1.0,
            1.0,
            true,
            false,
            DeviceProperties.AnalogOutType.AnaOut_10,
            false,
            2,
            true,
            true,
            true,
            true,
            false,
            true,
            true,
            true,
            true,
            DeviceProperties.AppliedPotential.AP_NEG_4_096V,
            DeviceProperties.AppliedPotential.AP_POS_4_096V,
            true,
            PotentialRangeType.PRT_DEFAULT,
            true,
            true,
            true,
            true,
            CurrentRangeBiStat.CRB_10nA,
            CurrentRangeBiStat.CRB_100pA,
            CurrentRangeBiStat.CRB_10mA,
            false,
            false,
            true,
            false,
            true,
            true,
            false,
            false,
            true,
            true,
            false,
            false,
            true,
            true,
            false,
            false,
            true,
            false,
            true,
            true,
            false,
            false,
            false,
            false,
            true,
            true,
            false,
            false,
            true,
            false,
            false,
            false,
            true,
            false,
            DeviceProperties.DeviceDummyResistorSet.DRS_None,
            true,
            true,
            true,
            true,
            true,
            true
        );
    }
}
