/*
 * BiStat current ranges from 10mA down to 1pA in tenfold steps. With no explicit values CRB_10mA
 * is 0 and CRB_1pA is 10, unlike CurrentRange, where 0 is None.
 */
using System.ComponentModel;

namespace Entities.Devices.Enums;

public enum CurrentRangeBiStat
{
    [Description("10mA")]
    CRB_10mA,
    [Description("1mA")]
    CRB_1mA,
    [Description("100uA")]
    CRB_100uA,
    [Description("10uA")]
    CRB_10uA,
    [Description("1uA")]
    CRB_1uA,
    [Description("100nA")]
    CRB_100nA,
    [Description("10nA")]
    CRB_10nA,
    [Description("1nA")]
    CRB_1nA,
    [Description("100pA")]
    CRB_100pA,
    [Description("10pA")]
    CRB_10pA,
    [Description("1pA")]
    CRB_1pA,
}
