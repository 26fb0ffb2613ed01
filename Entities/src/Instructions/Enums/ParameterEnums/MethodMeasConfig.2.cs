/*
 * Measurement configurations for a method, with standard at 0. The numbered members MMC_01 to
 * MMC_12 have values equal to their number, and only their labels tell them apart. For example,
 * MMC_06 is EXT_I INT_E while MMC_07 is EXT_E INT_I.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum MethodMeasConfig
    {
        [Description("standard")]
        MMC_STANDARD,
        [Description("INT_ac")]
        MMC_01,   
        [Description("INT_ac E")]  
        MMC_02,
        [Description("EXT_ac EI")]
        MMC_03,   
        [Description("EXT_ac I")]  
        MMC_04,
        [Description("EXT_ac E")]
        MMC_05,   
        [Description("EXT_I INT_E")]  
        MMC_06,
        [Description("EXT_E INT_I")]
        MMC_07,   
        [Description("DirectE")]  
        MMC_08,
        [Description("DirectE_INT_I")]
        MMC_09,   
        [Description("Rfb_INT_I")]  
        MMC_10, 
        [Description("Bistat")]
        MMC_11,
        [Description("EXT_I BiStat")]
        MMC_12   
    }
}
