/*
 * Builds the capability profile of a Vertex.1A with a MicroPC controller in its Type 1 form, fixed
 * in a single positional constructor call with no inputs or shared state. Current ranges run from
 * CR_D_1A down to CR_D_100pA, applied current is ±1 A and applied potential is ±10 V, with
 * AnaOut_10 analog output.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex100mA_1A;

/// <summary>
/// Hardware properties for the Vertex.1A **MicroPC Type 1** device.
/// </summary>
internal static class DevicePropertiesVertex1A_MicroPC_Type_1
{
    /// <summary>
    /// Each call constructs and returns a separate instance.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // This list matches DevicePropertiesVertex100mA_MicroPC_Type_1 except for the name and
        // applied current, including true at argument 21. The blank lines inside the list do not
        // end any group, so argument positions keep counting straight through them.
        return new DeviceHardwareProperties(
            "Vertex.1A",
            DeviceProperties.ControllerType.CT_MicroPC,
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
            true,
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
            false,  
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
