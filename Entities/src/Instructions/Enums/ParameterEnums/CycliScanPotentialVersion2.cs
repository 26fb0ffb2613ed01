/*
 * Second set of potential reference choices, V vs Estart at 0 and V abs at 1.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanPotentialVersion2
    {
        [Description("V vs Estart")]
        CSV2_VvsEstart,
        [Description("V abs")]  
        CSV2_VAbs,
    }
}
