/*
 * Encodes the exit-on-threshold switch with ON as 0 and OFF as 1, so the fallback of 0 for
 * unlisted values means ON.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanExitOnThresholdExtensions
{
    public static byte EnumToByte(this CycliScanExitOnThreshold methodCycliScanExitOnThreshold)
    {
        switch (methodCycliScanExitOnThreshold)
        {
            case CycliScanExitOnThreshold.CSET_ON:
                return 0;
            case CycliScanExitOnThreshold.CSET_OFF:
                return 1;
            default:
                return 0;
        }
    }
}
