/*
 * Encodes the counter choice as a byte from 0 to 3 in the order Select, Count0, CountPlus1,
 * LoopMin1; an unlisted value sends 0, the same as CSCT_Select.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanCounterExtensions
{
    public static byte EnumToByte(this CycliScanCounter methodCycliScanCounter)
    {
        switch (methodCycliScanCounter)
        {
            case CycliScanCounter.CSCT_Select:
                return 0;
            case CycliScanCounter.CSCT_Count0:
                return 1;
            case CycliScanCounter.CSCT_CountPlus1:
                return 2;
            case CycliScanCounter.CSCT_LoopMin1:
                return 3;
            default:
                return 0;
        }
    }
}
