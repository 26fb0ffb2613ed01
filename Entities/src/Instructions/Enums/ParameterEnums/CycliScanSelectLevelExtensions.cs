/*
 * Encodes the select level, with LoopIndex as 0 and Count as 1; unlisted values send 0.
 * CycliScanSetMux uses the same two codes.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanSelectLevelExtensions
{
    public static byte EnumToByte(this CycliScanSelectLevel methodCycliScanSelectLevel)
    {
        switch (methodCycliScanSelectLevel)
        {
            case CycliScanSelectLevel.CSSL_LoopIndex:
                return 0;
            case CycliScanSelectLevel.CSSL_Count:
                return 1;
            default:
                return 0;
        }
    }
}
