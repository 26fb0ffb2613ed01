/*
 * Number of analog input channels a method records, from none through 64. Values are positions,
 * not counts: MAI_08 is 4 and MAI_64 is 11. Code that needs the channel count must map the member
 * rather than use its number.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum MethodAnalogInput
    {
        [Description("none")]
        MAI_NONE,
        [Description("1 channel")]
        MAI_01,   
        [Description("2 channels")]  
        MAI_02,
        [Description("4 channels")]
        MAI_04,   
        [Description("8 channels")]  
        MAI_08,
        [Description("16 channels")]
        MAI_16,   
        [Description("24 channels")]  
        MAI_24,
        [Description("32 channels")]
        MAI_32,   
        [Description("40 channels")]  
        MAI_40,
        [Description("48 channels")]
        MAI_48,   
        [Description("56 channels")]  
        MAI_56,
        [Description("64 channels")]
        MAI_64   
    }
}
