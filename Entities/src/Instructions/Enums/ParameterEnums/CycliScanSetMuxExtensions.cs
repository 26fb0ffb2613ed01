/*
 * Encodes the mux setting, with LoopIndex as 0 and Count as 1; any other value also sends 0.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanSetMuxExtensions
{
    public static byte EnumToByte(this CycliScanSetMux methodCycliScanSetMux)
    {
        switch (methodCycliScanSetMux)
        {
            case CycliScanSetMux.CSSM_LoopIndex:
                return 0;
            case CycliScanSetMux.CSSM_Count:
                return 1;
            default:
                return 0;
        }
    }
}
