/*
 * Returns the fixed capability profile of a Vertex.20V2A driven by a MicroPC controller, built in
 * one positional constructor call with no inputs or shared state. It has the same current ranges,
 * ±2.5 A applied current, ±10 V applied potential and AnaOut_10 output as the Atmel variant. It
 * also passes the same bi-stat range triple: CRB_10nA, CRB_100pA and CRB_10mA.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex20V;

/// <summary>
/// Hardware properties for the Vertex.20V2A PIP **MicroPC** device.
/// </summary>
internal static class DevicePropertiesVertex20V2A_PIP_MicroPC
{
    /// <summary>
    /// Builds a new DeviceHardwareProperties on every call, so this method never hands the same
    /// instance to two callers.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Arguments 67 and 68 are false here and true in DevicePropertiesVertex20V2A_PIP_Atmel.
        // Together with the controller type, they are the only differences between the two lists,
        // so a change meant for both controllers must be made in both.
        return new DeviceHardwareProperties(
            "Vertex.20V2A",
            DeviceProperties.ControllerType.CT_MicroPC,
            CurrentRange.CR_D_1A,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_10nA,
            DeviceProperties.AppliedCurrent.AC_POS_2_5A,
            DeviceProperties.AppliedCurrent.AC_NEG_2_5A,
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
