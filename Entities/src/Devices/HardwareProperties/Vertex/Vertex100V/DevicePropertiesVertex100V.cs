/*
 * Builds the capability profile of the Vertex.100V, an Atmel-controlled unit, in one positional
 * constructor call with no inputs or shared state. Current ranges run from CR_D_1A down to
 * CR_D_100pA, applied current is ±0.6 A and applied potential is ±10 V.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex100V;

/// <summary>
/// Hardware properties for the Vertex.100V 600mA device.
/// </summary>
internal static class DevicePropertiesVertex100V
{
    /// <summary>
    /// Returns a new object on each call. The empty object initializer after the constructor adds
    /// nothing to it.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Where the other profiles pass AP_NEG_4_096V and AP_POS_4_096V at arguments 32 and 33,
        // this one passes AP_POS_100V and then AP_NEG_10V. All flags after the CRB_10mA bi-stat
        // range equal those of DevicePropertiesVertex10A_PIP_Atmel, and they are bound by position
        // only.
        return new DeviceHardwareProperties(
            "Vertex.100V",
            DeviceProperties.ControllerType.CT_Atmel,
            CurrentRange.CR_D_1A,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_10nA,
            DeviceProperties.AppliedCurrent.AC_POS_0_6A,
            DeviceProperties.AppliedCurrent.AC_NEG_0_6A,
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
            DeviceProperties.AppliedPotential.AP_POS_100V,
            DeviceProperties.AppliedPotential.AP_NEG_10V,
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
            true,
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
