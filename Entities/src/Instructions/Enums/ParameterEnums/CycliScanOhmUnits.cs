/*
 * Resistance units for CycliScan entries, from Mohm down to mohm. Those two labels differ only in
 * letter case, so label matching must be case sensitive.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanOhmUnits
    {
        [Description("Mohm")]
        CSOU_MOhm,   
        [Description("kohm")]  
        CSOU_kOhm,
        [Description("ohm")]
        CSOU_Ohm,   
        [Description("mohm")]  
        CSOU_mOhm
    }
}
