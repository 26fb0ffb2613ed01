/*
 * Encodes the clock choice as a byte, with CSC_Start as 0 and CSC_Runtime as 1; any other value
 * also sends 0.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanClockExtensions
{
    public static byte EnumToByte(this CycliScanClock methodCycliScanClock)
    {
        switch (methodCycliScanClock)
        {
            case CycliScanClock.CSC_Start:
                return 0;
            case CycliScanClock.CSC_Runtime:
                return 1;
            default:
                return 0;
        }
    }
}
