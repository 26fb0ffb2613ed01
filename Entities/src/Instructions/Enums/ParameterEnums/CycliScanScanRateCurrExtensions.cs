/*
 * Encodes the current scan rate unit as A 0, mA 1, uA 2. The codes are fixed in the switch, so
 * reordering the enum does not move them.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanScanRateCurrExtensions
{
    public static byte EnumToByte(this CycliScanCurrentScanRate methodCycliScanScanRateCurr)
    {
        switch (methodCycliScanScanRateCurr)
        {
            case CycliScanCurrentScanRate.CSRC_A:
                return 0;
            case CycliScanCurrentScanRate.CSRC_mA:
                return 1;
            case CycliScanCurrentScanRate.CSRC_uA:
                return 2;
            default:
                return 0;
        }
    }
}
