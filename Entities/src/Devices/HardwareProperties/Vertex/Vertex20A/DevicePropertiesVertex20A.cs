/*
 * Produces the capability profile of the Vertex.20A, an Atmel-controlled unit whose applied
 * current reaches ±20 A while applied potential is limited to ±2 V. Its current ranges run from
 * CR_D_1A down to CR_D_100pA. The values are hard-coded in one positional constructor call, with
 * no inputs or shared state.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex20A;

/// <summary>
/// Hardware properties for the Vertex.20A device.
/// </summary>
internal static class DevicePropertiesVertex20A
{
    /// <summary>
    /// Each call returns a newly constructed object. The trailing empty object initializer sets no
    /// further properties, so the constructor arguments are the whole profile.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Compared with DevicePropertiesVertex20V2A_PIP_Atmel, this list differs in the name and
        // the current and potential limits. Arguments 39, 45, 59 and 75 are also false here
        // instead of true. These bools are placed by position only, so keep their order when
        // editing.
        return new DeviceHardwareProperties(
            "Vertex.20A",
            DeviceProperties.ControllerType.CT_Atmel,
            CurrentRange.CR_D_1A,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_10nA,
            DeviceProperties.AppliedCurrent.AC_POS_20A,
            DeviceProperties.AppliedCurrent.AC_NEG_20A,
            DeviceProperties.AppliedPotential.AP_POS_2V,
            DeviceProperties.AppliedPotential.AP_NEG_2V,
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
            true,   
            true,  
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
        )
        {
        };
    }
}
