/*
 * Three rules, named by their Description texts, for when a potential range is added: always, with
 * ExtRange, or without it.
 */
using System.ComponentModel;

namespace Entities.Devices.Enums
{
    public enum AddPotentialRangeType
    {
        [Description("Add Always")]
        APRT_All_Y, 
        [Description("Add When ExtRange")]
        APRT_EXTRANGE_Y, 
        [Description("Add When NOT ExtRange")]
        APRT_EXTRANGE_N,
    }
}
