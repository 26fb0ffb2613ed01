/*
 * Extra actions offered for a CycliScan step. The first entry, labelled select, holds value 0,
 * ahead of actions such as AnOut1, SetMux, SetTimer and Charge to Zero. Values follow declaration
 * order, so inserting a member shifts every later value.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanOptions
    {
        [Description("select")]
        CSO_Select,   
        [Description("AnOut1")]  
        CSO_AnOut1,
        [Description("DigOuts")]
        CSO_DigOuts,   
        [Description("SetMux")]  
        CSO_SetMux,
        [Description("ExitonThres")]
        CSO_ExitOnThreshold,   
        [Description("SetTimer")]  
        CSO_SetTimer,
        [Description("spi out")]
        CSO_spiOut,   
        [Description("pc exec")]  
        CSO_PcExec,
        [Description("Charge to Zero")]
        CSO_ChargeToZero   
    }
}
