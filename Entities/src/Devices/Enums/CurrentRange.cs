/*
 * Current ranges from 100A down to 100fA with display texts. None is 0 and shows "Unknown", so an
 * unset value reads as None. From CR_D_10A onward each member is a range ten times smaller.
 */
using System.ComponentModel;

namespace Entities.Devices.Enums;

public enum CurrentRange
{
    [Description("Unknown")]
    None = 0,
    [Description("100A")]
    CR_B_100A = 1,
    [Description("10A")]
    CR_B_10A = 2,
    /// <summary>
    /// CR_B_10A and CR_D_10A share the text "10A", so the display text alone cannot tell them
    /// apart.
    /// </summary>
    [Description("10A")]
    CR_D_10A = 3,
    [Description("1A")]
    CR_D_1A = 4,
    [Description("100mA")]
    CR_D_100mA = 5,
    [Description("10mA")]
    CR_D_10mA = 6,
    [Description("1mA")]
    CR_D_1mA = 7,
    [Description("100uA")]
    CR_D_100uA = 8,
    [Description("10uA")]
    CR_D_10uA = 9,
    [Description("1uA")]
    CR_D_1uA = 10,
    [Description("100nA")]
    CR_D_100nA = 11,
    [Description("10nA")]
    CR_D_10nA = 12,
    [Description("1nA")]
    CR_D_1nA = 13,
    [Description("100pA")]
    CR_D_100pA = 14,
    [Description("10pA")]
    CR_D_10pA = 15,
    [Description("1pA")]
    CR_D_1pA = 16,
    [Description("100fA")]
    CR_D_100fA = 17,
}
