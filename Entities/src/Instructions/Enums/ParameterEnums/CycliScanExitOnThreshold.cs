/*
 * On/off switch for exiting a CycliScan step on a threshold, with On at 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanExitOnThreshold
    {
        [Description("On")]
        CSET_ON,   
        [Description("Off")]  
        CSET_OFF   
    }
}
