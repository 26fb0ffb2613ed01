/*
 * Current scan rate units A/s, mA/s and uA/s as values 0 to 2, in decreasing size.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanCurrentScanRate
    {
        [Description("A/s")]
        CSRC_A = 0,
        [Description("mA/s")]
        CSRC_mA,
        [Description("uA/s")]
        CSRC_uA
    }
}
