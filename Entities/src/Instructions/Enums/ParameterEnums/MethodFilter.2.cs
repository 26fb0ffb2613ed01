/*
 * Filter setting for a method: automatic at 0, then fixed frequencies declared from 1MHz down to
 * 10Hz.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum MethodFilter
    {
        [Description("automatic")]
        MF_AUTOMATIC,
        [Description("1MHz")]
        MF_1M,   
        [Description("100kHz")]  
        MF_100K,
        [Description("10kHz")]
        MF_10K,   
        [Description("1kHz")]  
        MF_1K,
        [Description("10Hz")]
        MF_10   
    }
}
