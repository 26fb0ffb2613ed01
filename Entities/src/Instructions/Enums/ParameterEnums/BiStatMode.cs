/*
 * Two bipotentiostat modes with explicit values 0 and 1, each labelled by a Description.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum BiStatMode
    {
        [Description("Standard")]
        BSM_STANDARD = 0,
        [Description("Scanning")]
        BSM_SCANNING = 1
    }
}
