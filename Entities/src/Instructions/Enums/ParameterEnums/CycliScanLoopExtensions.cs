/*
 * Encodes the loop kind as a byte: Single 0, Multi 1, LoopStart 2, LoopEnd 3, OnLimit 4. Unknown
 * values send 0, the same code as CSL_Single.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanLoopExtensions
{
    public static byte EnumToByte(this CycliScanLoop methodCycliScanLoop)
    {
        switch (methodCycliScanLoop)
        {
            case CycliScanLoop.CSL_Single:
                return 0;
            case CycliScanLoop.CSL_Multi:
                return 1;
            case CycliScanLoop.CSL_LoopStart:
                return 2;
            case CycliScanLoop.CSL_LoopEnd:
                return 3;
            case CycliScanLoop.CSL_OnLimit:
                return 4;
            default:
                return 0;
        }
    }
}
