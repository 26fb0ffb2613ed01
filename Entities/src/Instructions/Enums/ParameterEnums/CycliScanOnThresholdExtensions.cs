/*
 * Encodes the on-threshold switch with ON as 0 and OFF as 1; an unlisted value also sends 0,
 * meaning ON.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanOnThresholdExtensions
{
    public static byte EnumToByte(this CycliScanOnThreshold methodCycliScanOnThreshold)
    {
        switch (methodCycliScanOnThreshold)
        {
            case CycliScanOnThreshold.CSOT_ON:
                return 0;
            case CycliScanOnThreshold.CSOT_OFF:
                return 1;
            default:
                return 0;
        }
    }
}
