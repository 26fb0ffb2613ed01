/*
 * Power units for CycliScan entries: watts or milliwatts, W at 0.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanPUnits
    {
        [Description("W")]
        CSPU_W,   
        [Description("mW")]  
        CSPU_mW   
    }
}
