/*
 * Step labels within a CycliScan sequence, N at 0. CH1:, DCH1:, CH2: and DCH2: carry the same text
 * as the goto targets, while N, N1 and PRE have no colon.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanLabels
    {
        [Description("N")]
        CSB_N,   
        [Description("CH1:")]  
        CSB_CH1,
        [Description("DCH1:")]
        CSB_DCH1,   
        [Description("N1")]  
        CSB_N1,
        [Description("CH2:")]
        CSB_CH2,   
        [Description("DCH2:")]
        CSB_DCH2,
        [Description("PRE")]
        CSB_PRE,
    }
}
