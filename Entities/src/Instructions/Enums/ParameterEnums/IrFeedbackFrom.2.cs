/*
 * Source for Ir feedback: Manual entry or EIS, with Manual at 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum IrFeedbackFrom
    {
        [Description("Manual")]
        IFF_MANUAL,
        [Description("EIS")]
        IFF_EIS   
    }
}
