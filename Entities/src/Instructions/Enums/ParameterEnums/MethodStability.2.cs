/*
 * Stability or bandwidth setting for a method. After automatic, high speed, standard and high
 * stability come fixed frequencies, which are not in sorted order: MS_8M at 7 is followed by
 * MS_500 and MS_50K.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum MethodStability
    {
        [Description("automatic")]
        MS_AUTOMATIC,
        [Description("high speed")]
        MS_HIGHSPEED,   
        [Description("standard")]  
        MS_STANDARD,
        [Description("high stability")]
        MS_HIGHSTAB,   
        [Description("100k/300kHz")]  
        MS_100K,
        [Description("1MHz")]
        MS_1M,   
        [Description("3MHz")]  
        MS_3M,
        [Description("8MHz")]
        MS_8M,   
        [Description("500Hz")]  
        MS_500,
        [Description("50kHz")]
        MS_50K
    }
}
