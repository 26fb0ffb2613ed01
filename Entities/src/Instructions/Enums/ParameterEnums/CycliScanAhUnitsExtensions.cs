/*
 * Encodes the CycliScanAhUnits choice as a byte: Coul 0, mAh 1, Ah 2, Cn 3. Unknown values fall
 * back to 0, the Coul code.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanAhUnitsExtensions
{
    public static byte EnumToByte(this CycliScanAhUnits methodCycliScanAhUnits)
    {
        switch (methodCycliScanAhUnits)
        {
            case CycliScanAhUnits.CSAH_Coul:
                return 0;
            case CycliScanAhUnits.CSAH_mAh:
                return 1;
            case CycliScanAhUnits.CSAH_Ah:
                return 2;
            case CycliScanAhUnits.CSAH_Cn:
                return 3;
            default:
                return 0;
        }
    }
}
