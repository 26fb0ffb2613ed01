/*
 * Builds the capability profile of a Vertex.10A with a MicroPC controller, all fixed in one
 * positional constructor call with no input or shared state. Current ranges run from CR_D_10A down
 * to CR_D_100pA, applied current is ±10 A and applied potential is ±10 V.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex10A;

/// <summary>
/// Hardware properties for the Vertex.10A 10A device.
/// </summary>
internal static class DevicePropertiesVertex10A_MicroPC
{
    /// <summary>
    /// Returns a new DeviceHardwareProperties on each call; nothing is cached.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Only arguments 9 and 10 differ from DevicePropertiesVertex10A_PIP_MicroPC: they give ±10
        // V here and ±5 V there. Every other argument matches, including each flag after the
        // CRB_10mA bi-stat range, so keep the two lists aligned when editing a shared capability.
        return new DeviceHardwareProperties(
            "Vertex.10A",
            DeviceProperties.ControllerType.CT_MicroPC,
            CurrentRange.CR_D_10A,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_10nA,
            DeviceProperties.AppliedCurrent.AC_POS_10A,
            DeviceProperties.AppliedCurrent.AC_NEG_10A,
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
            false,
            CurrentRangeBiStat.CRB_10nA,
            CurrentRangeBiStat.CRB_100pA,
            CurrentRangeBiStat.CRB_10mA,
            false,
            false,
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
            true,  
            false, 
            false, 
            false, 
            false, 
            true,  
            true,  
            false,  
            false,  
            false, 
            false, 
            false,  
            false,  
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
