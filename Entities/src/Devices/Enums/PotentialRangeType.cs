/*
 * Potential range families with display texts; PRT_DEFAULT is 0, so an unset value means Default.
 */
using System.ComponentModel;

namespace Entities.Devices.Enums
{
    public enum PotentialRangeType
    {
        [Description("Default")]
        PRT_DEFAULT = 0,
        [Description("20V")]
        PRT_20V,
        [Description("100V")]
        PRT_100V,
        [Description("200V")]
        PRT_200V,
        [Description("XRE")]
        PRT_XRE,
    }
}
