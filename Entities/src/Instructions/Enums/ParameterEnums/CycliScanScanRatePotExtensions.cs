/*
 * Encodes the potential scan rate unit, with V as 0 and mV as 1; unlisted values also send 0.
 * These codes match CycliScanEUnits.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanScanRatePotExtensions
{
    public static byte EnumToByte(this CycliScanPotentialScanRate methodCycliScanScanRatePot)
    {
        switch (methodCycliScanScanRatePot)
        {
            case CycliScanPotentialScanRate.CSRP_V:
                return 0;
            case CycliScanPotentialScanRate.CSRP_mV:
                return 1;
            default:
                return 0;
        }
    }
}
