using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// Time units for CycliScan durations, declared smallest first from seconds up to days.
    /// </summary>
    public enum CycliScanTimeUnits
    {
        [Description("s")]
        CSTU_Seconds,   
        [Description("min")]  
        CSTU_Minutes,
        [Description("hr")]
        CSTU_Hours,   
        [Description("days")]  
        CSTU_Days,
    }
}
