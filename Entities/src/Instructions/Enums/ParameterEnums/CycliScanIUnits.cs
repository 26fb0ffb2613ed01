/*
 * Current units for CycliScan entries: A, mA and uA, plus Crate as the last choice at value 3.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanIUnits
    {
        [Description("A")]
        CSIU_A,   
        [Description("mA")]  
        CSIU_mA,
        [Description("uA")]
        CSIU_uA,   
        [Description("Crate")]  
        CSIU_Crate
    }
}
