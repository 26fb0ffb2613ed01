/*
 * Choice between LoopIndex and Cnt for CycliScan level selection, with LoopIndex at 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanSelectLevel
    {
        [Description("LoopIndex")]
        CSSL_LoopIndex,   
        [Description("Cnt")]  
        CSSL_Count
    }
}
