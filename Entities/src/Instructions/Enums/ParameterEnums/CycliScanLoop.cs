/*
 * Loop roles for a CycliScan step: a single run, repeated cycles, start or end of a loop, or the
 * ConLimit entry at 4.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanLoop
    {
        [Description("Single")]
        CSL_Single,   
        [Description("MultiCycle")]  
        CSL_Multi,
        [Description("LoopStart")]
        CSL_LoopStart,   
        [Description("LoopEnd")]  
        CSL_LoopEnd,
        [Description("ConLimit")]
        CSL_OnLimit,   
    }
}
