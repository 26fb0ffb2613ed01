/*
 * Encodes the resistance unit from largest to smallest: MOhm 0, kOhm 1, Ohm 2, mOhm 3. An unknown
 * value sends 0, so it is read as MOhm.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanOhmUnitsExtensions
{
    public static byte EnumToByte(this CycliScanOhmUnits methodCycliScanOhmUnits)
    {
        switch (methodCycliScanOhmUnits)
        {
            case CycliScanOhmUnits.CSOU_MOhm:
                return 0;
            case CycliScanOhmUnits.CSOU_kOhm:
                return 1;
            case CycliScanOhmUnits.CSOU_Ohm:
                return 2;
            case CycliScanOhmUnits.CSOU_mOhm:
                return 3;
            default:
                return 0;
        }
    }
}
