/*
 * Layouts for fitting plots. Impedance or admittance components are plotted against each other, or
 * together with log(F), and each label lists the plotted quantities.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum FittingPlotOption
    {
        [Description("Z', -Z''")]
        NegativeZDoublePrimeOverZPrime,   
        [Description("Y', Y''")]  
        YDoublePrimeOverYPrime,
        [Description("Z', -Z'', log(F)")]
        ZPrimeNegativeZDoublePrimeOverLogFrequency,   
        [Description("Y', Y'', log(F)")]  
        YPrimeYDoublePrimeOverLogFrequency,
        [Description("log|Z|, ϕ, log(F)")]
        LogAbsZPhaseOverLogFrequency
    }
}
