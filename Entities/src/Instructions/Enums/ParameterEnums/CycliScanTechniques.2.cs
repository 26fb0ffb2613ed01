/*
 * Technique for a CycliScan step: DC, Sweep, DC+AC, EIS, Profile or Pulse. Values 0 to 5 follow
 * declaration order, so reordering changes every numeric value.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanTechniques
    {
        [Description("DC")]
        CST_DC,   
        [Description("Sweep")]  
        CST_Sweep,
        [Description("DC+AC")]
        CST_DCAC,   
        [Description("EIS")]  
        CST_EIS,
        [Description("Profile")]
        CST_Profile,
        [Description("Pulse")]
        CST_Pulse
    }
}
