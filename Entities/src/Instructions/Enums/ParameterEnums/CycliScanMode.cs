/*
 * Control modes for a CycliScan step, labelled CV, CC, OCP, CR and CP, with values 0 to 4 by
 * position.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanMode
    {
        [Description("CV")]
        CSM_CV,   
        [Description("CC")]  
        CSM_CC,
        [Description("OCP")]
        CSM_OCP,   
        [Description("CR")]  
        CSM_CR,
        [Description("CP")]
        CSM_CP   
    }
}
