using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// Method families at values 0 to 5 by position. Their order, LS, CV, TR, EA, IM, CO, matches
    /// the MT_ prefix groups in MethodTechnique.
    /// </summary>
    public enum MethodType
    {
        [Description("LinearSweep")]
        MTP_LS,   
        [Description("CyclicVoltammetry")]  
        MTP_CV,
        [Description("Transients")]
        MTP_TR,   
        [Description("ElectroAnalysis")]  
        MTP_EA, 
        [Description("Impedance")]
        MTP_IM,   
        [Description("Corrosion")]  
        MTP_CO
    }
}
