/*
 * EIS peripheral channel count for a method: none, or 1 to 8 channels. As with analog inputs,
 * values are positions, so MEP_08 holds 4.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum MethodEisPeripheral
    {
        [Description("none")]
        MEP_NONE,
        [Description("1 channel")]
        MEP_01,   
        [Description("2 channel")]  
        MEP_02,
        [Description("4 channel")]
        MEP_04,   
        [Description("8 channel")]  
        MEP_08
    }
}
