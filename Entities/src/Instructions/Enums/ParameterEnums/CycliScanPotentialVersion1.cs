/*
 * Potential reference choices for a CycliScan entry, labelled V, V vs prev and V vs OCP, at values
 * 0 to 2.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanPotentialVersion1
    {
        [Description("V")]
        CSV1_V,   
        [Description("V vs prev")]  
        CSV1_VvsPrev,
        [Description("V vs OCP")]
        CSV1_VvsOCP, 
    }
}
