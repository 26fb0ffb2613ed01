/*
 * Control choices for the Mixed Mode technique: E, I, Z or P control, or open cell. E control is
 * value 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum MethodMixedModeMode
    {
        [Description("E control")]
        MMM_E,
        [Description("I control")]
        MMM_I,   
        [Description("Open celll")]  
        MMM_O,
        [Description("Z control")]
        MMM_Z,   
        [Description("P control")]  
        MMM_P
    }
}
