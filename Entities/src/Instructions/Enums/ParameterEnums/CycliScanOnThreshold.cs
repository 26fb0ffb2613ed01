/*
 * On/off switch for a CycliScan threshold, with On first at 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanOnThreshold
    {
        [Description("On")]
        CSOT_ON,   
        [Description("Off")]  
        CSOT_OFF   
    }
}
