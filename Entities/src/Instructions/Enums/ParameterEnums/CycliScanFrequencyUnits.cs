/*
 * Frequency units for CycliScan entries, declared from MHz down to mHz, so the values 0 to 3
 * follow that order.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanFrequencyUnits
    {
        [Description("MHz")]
        CSFU_MHz,   
        [Description("kHz")]  
        CSFU_kHz,
        [Description("Hz")]
        CSFU_Hz,   
        [Description("mHz")]  
        CSFU_mHz
    }
}
