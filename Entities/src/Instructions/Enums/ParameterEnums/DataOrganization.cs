/*
 * Ways to group measured data: none, per cycle, charging, discharging or task, with None as value
 * 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum DataOrganization
    {
        [Description("None")]
        None,
        [Description("Cycle")]
        Cycle,
        [Description("Charging")]
        Charging,
        [Description("Discharging")]
        Discharging,
        [Description("Task")]
        Task,
        [Description("Segment")]
        Segment
    }
}
