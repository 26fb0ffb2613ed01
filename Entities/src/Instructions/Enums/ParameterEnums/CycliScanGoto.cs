/*
 * Jump targets for a CycliScan step. The labels reuse the step names of CycliScanLabels, such as
 * CH1: and DCH2:, with a colon, and add a Task target.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanGoto
    {
        [Description("goto CH1:")]
        CSG_CH1,   
        [Description("goto DCH1:")]  
        CSG_DCH1,
        [Description("goto N1:")]
        CSG_N1,   
        [Description("goto CH2:")]  
        CSG_CH2,
        [Description("goto DCH2:")]
        CSG_DCH2,   
        [Description("goto Task:")]  
        CSG_TASK
    }
}
