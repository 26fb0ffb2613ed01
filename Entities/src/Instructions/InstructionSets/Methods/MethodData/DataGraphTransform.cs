using System.ComponentModel;

namespace Entities.Instructions.InstructionSets.Methods.MethodData
{
    public enum DataGraphTransform
    {
        [Description("None")]
        DGT_None,
        [Description("E Correction")]
        DGT_ECorrection,
        [Description("I Density")]
        DGT_IDensity,   
        [Description("E Correction & I Density")]  
        DGT_ECorrection_IDensity
    }
}
