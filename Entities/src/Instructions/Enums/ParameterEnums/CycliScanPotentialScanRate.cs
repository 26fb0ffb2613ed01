/*
 * Scan-rate units for CycliScan potential sweeps: volts or millivolts per second.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    public enum CycliScanPotentialScanRate
    {
        [Description("V/s")]
        CSRP_V,   
        [Description("mV/s")]  
        CSRP_mV   
    }
}
