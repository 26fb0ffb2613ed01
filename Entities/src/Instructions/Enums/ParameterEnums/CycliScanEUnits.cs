/*
 * Potential units for CycliScan step values: volts or millivolts, with V at 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanEUnits
    {
        [Description("V")]
        CSEU_V,   
        [Description("mV")]  
        CSEU_mV   
    }
}
