/*
 * Encodes the E unit, with V as 0 and mV as 1; any other value also sends 0 and so reads as volts.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanEUnitsExtensions
{
    public static byte EnumToByte(this CycliScanEUnits methodCycliScanEunits)
    {
        switch (methodCycliScanEunits)
        {
            case CycliScanEUnits.CSEU_V:
                return 0;
            case CycliScanEUnits.CSEU_mV:
                return 1;
            default:
                return 0;
        }
    }
}
