/*
 * Defines two fixed capability profiles for the Vertex.10A, one for the Atmel controller and one
 * for the MicroPC controller. Both have current ranges from CR_D_10A down to CR_D_100pA, applied
 * current of ±10 A and applied potential of ±5 V. Each class has a single parameterless method
 * that builds its profile in one positional constructor call, with no shared state and no required
 * call order. The two profiles differ only in the controller type and in arguments 67 and 68,
 * which are true for Atmel and false for MicroPC.
 */
using Entities.Devices.Enums;

namespace Entities.Devices.HardwareProperties.Vertex.Vertex10A;

/// <summary>
/// Hardware properties for the Vertex.10A 10A PIP **Atmel** device.
/// </summary>
internal static class DevicePropertiesVertex10A_PIP_Atmel
{
    /// <summary>
    /// Builds a new instance on every call, so callers never share the returned object.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Bools are bound by position only, counting the device name as argument 1. Arguments 39
        // and 45 are false here, where the 20V2A profiles and the PIP 100mA and 1A profiles pass
        // true. Every flag after the CRB_10mA bi-stat range matches DevicePropertiesVertex100V
        // exactly.
        return new DeviceHardwareProperties(
            "Vertex.10A",
            DeviceProperties.ControllerType.CT_Atmel,
            CurrentRange.CR_D_10A,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_10nA,
            DeviceProperties.AppliedCurrent.AC_POS_10A,
            DeviceProperties.AppliedCurrent.AC_NEG_10A,
            DeviceProperties.AppliedPotential.AP_POS_5V,
            DeviceProperties.AppliedPotential.AP_NEG_5V,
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

  /// <summary>
  /// The MicroPC-controlled counterpart of DevicePropertiesVertex10A_PIP_Atmel, with the same
  /// namespace, current ranges, applied current and applied potential.
  /// </summary>
  internal static class DevicePropertiesVertex10A_PIP_MicroPC
{
    /// <summary>
    /// Each call constructs and returns a new profile object.
    /// </summary>
    internal static DeviceHardwareProperties GetDeviceProperties()
    {
        // Arguments 67 and 68 are false here; together with the controller type, that is the whole
        // difference from the Atmel list above. Apart from ±5 V at arguments 9 and 10, this list
        // also equals DevicePropertiesVertex10A_MicroPC.
        return new DeviceHardwareProperties(
            "Vertex.10A",
            DeviceProperties.ControllerType.CT_MicroPC,
            CurrentRange.CR_D_10A,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_100pA,
            CurrentRange.CR_D_10nA,
            DeviceProperties.AppliedCurrent.AC_POS_10A,
            DeviceProperties.AppliedCurrent.AC_NEG_10A,
            DeviceProperties.AppliedPotential.AP_POS_5V,
            DeviceProperties.AppliedPotential.AP_NEG_5V,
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
