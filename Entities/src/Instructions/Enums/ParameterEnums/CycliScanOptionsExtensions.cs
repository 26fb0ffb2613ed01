/*
 * Encodes the step option as a byte from 0 to 8 in the order Select, AnOut1, DigOuts, SetMux,
 * ExitOnThreshold, SetTimer, spiOut, PcExec, ChargeToZero. Code 0 is shared by CSO_Select and
 * every unlisted value, so a new option needs its own case or it goes out as Select.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanOptionsExtensions
{
    public static byte EnumToByte(this CycliScanOptions methodCycliScanOptions)
    {
        switch (methodCycliScanOptions)
        {
            case CycliScanOptions.CSO_Select:
                return 0;
            case CycliScanOptions.CSO_AnOut1:
                return 1;
            case CycliScanOptions.CSO_DigOuts:
                return 2;
            case CycliScanOptions.CSO_SetMux:
                return 3;
            case CycliScanOptions.CSO_ExitOnThreshold:
                return 4;
            case CycliScanOptions.CSO_SetTimer:
                return 5;
            case CycliScanOptions.CSO_spiOut:
                return 6;
            case CycliScanOptions.CSO_PcExec:
                return 7;
            case CycliScanOptions.CSO_ChargeToZero:
                return 8;
            default:
                return 0;
        }
    }
}
