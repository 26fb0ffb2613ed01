/*
 * Builds the fixed capability profile of a Vertex.20V2A with an Atmel controller in one positional
 * call to the DeviceHardwareProperties constructor, with no inputs, branches or shared state.
 * Current ranges run from CR_D_1A down to CR_D_100pA, applied current is limited to ±2.5 A and
 * applied potential to ±10 V, with AnaOut_10 analog output. Apart from the name and applied
 * current, every argument matches DevicePropertiesVertex100mA_PIP_Atmel.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex20V;

/// <summary>
/// Hardware properties for the Vertex.20V2A PIP **Atmel** device.
/// </summary>
internal static class DevicePropertiesVertex20V2A_PIP_Atmel
{
    /// <summary>
    /// Takes no input and builds a new instance on each call, so a caller that changes the returned
    /// object does not affect later calls.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Arguments are bound by position only, counting the device name as argument 1. Inserting,
        // removing or swapping a bool in the long runs still compiles but silently moves every
        // later flag onto a different capability. This list differs from
        // DevicePropertiesVertex20V2A_PIP_MicroPC only in the controller type and in arguments 67
        // and 68, which are true here.
        return new DeviceHardwareProperties(
            "Vertex.20V2A",
            DeviceProperties.ControllerType.CT_Atmel,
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
