/*
 * Builds the capability profile of a Vertex.1A with a MicroPC controller in its Type 0 form, all
 * hard-coded in one constructor call. Current ranges run from CR_D_1A down to CR_D_1nA, with
 * CR_D_100nA as the sixth argument; applied current is ±1 A and applied potential is ±10 V.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex100mA_1A;

/// <summary>
/// Hardware properties for the Vertex.1A **MicroPC Type 0** device.
/// </summary>
internal static class DevicePropertiesVertex1A_MicroPC_Type_0
{
    /// <summary>
    /// Returns a new object on each call, with nothing cached.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Apart from the name and the ±1 A applied current, this argument list is the same as
        // DevicePropertiesVertex100mA_MicroPC_Type_0. Its Type 1 sibling instead passes
        // CR_D_100pA, CR_D_100pA and CR_D_10nA at arguments 4 to 6, and true at argument 21.
        return new DeviceHardwareProperties(
            "Vertex.1A",
            DeviceProperties.ControllerType.CT_MicroPC,
            CurrentRange.CR_D_1A,
            CurrentRange.CR_D_1nA,
            CurrentRange.CR_D_1nA,
            CurrentRange.CR_D_100nA,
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
