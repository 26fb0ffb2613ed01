/*
 * Choice between LoopIndex and Cnt for the CycliScan SetMux option, with LoopIndex at 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanSetMux
    {
        [Description("LoopIndex")]
        CSSM_LoopIndex,   
        [Description("Cnt")]  
        CSSM_Count
    }
}
