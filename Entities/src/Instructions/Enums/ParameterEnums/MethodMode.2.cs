/*
 * Run mode for a method: Standard, HiSpeed or FastScan, at values 0 to 2.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum MethodMode
    {
        [Description("Standard")]
        MM_STANDARD,
        [Description("HiSpeed")]
        MM_HISPEED,   
        [Description("FastScan")]  
        MM_FASTSCAN,
    }
}
