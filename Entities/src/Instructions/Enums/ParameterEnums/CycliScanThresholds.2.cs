/*
 * Conditions that can end a CycliScan step. The Select entry holds value 0 ahead of the real
 * conditions. Most measured quantities come as back-to-back pairs: a B suffix is the > test and an
 * S suffix is the < test, as with CSTH_IB and CSTH_IS. Duration, Timer> and Temp> have no partner.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanThresholds
    {
        [Description("Select")]
        CSTH_Select,   
        [Description("Duration")]  
        CSTH_Duration,
        [Description("Timer>")]
        CSTH_TimerB,   
        [Description("I>")]  
        CSTH_IB,
        [Description("I<")]
        CSTH_IS,   
        [Description("E>")]  
        CSTH_EB, 
        [Description("E<")]
        CSTH_ES,   
        [Description("Zabs>")]  
        CSTH_ZabsB,
        [Description("Zabs<")]
        CSTH_ZabsS,   
        [Description("An1>")]  
        CSTH_An1B,
        [Description("An1<")]
        CSTH_An1S,   
        [Description("|dE/dt|>")]  
        CSTH_dEdtB,
        [Description("|dE/dt|<")]
        CSTH_dEdtS,   
        [Description("|dI/dt|>")]  
        CSTH_dIdtB,
        [Description("|dI/dt|<")]
        CSTH_dIdtS,   
        [Description("An2>")]  
        CSTH_An2B,
        [Description("An2<")]
        CSTH_An2S,   
        [Description("Temp>")]  
        CSTH_TempB,
        [Description("Q>")]
        CSTH_QB,   
        [Description("Q<")]  
        CSTH_QS,
    }
}
