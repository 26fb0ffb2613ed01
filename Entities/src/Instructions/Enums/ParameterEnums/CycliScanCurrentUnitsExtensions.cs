/*
 * Encodes the current unit as a byte: A 0, mA 1, uA 2, nA 3, one code step per factor of a
 * thousand. Unknown values send 0, the A code.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanCurrentUnitsExtensions
{
    public static byte EnumToByte(this CycliScanCurrentUnits cycliScanCurrentUnits)
    {
        switch (cycliScanCurrentUnits)
        {
            case CycliScanCurrentUnits.CSCU_A:
                return 0;
            case CycliScanCurrentUnits.CSCU_mA:
                return 1;
            case CycliScanCurrentUnits.CSCU_uA:
                return 2;
            case CycliScanCurrentUnits.CSCU_nA:
                return 3;
            default:
                return 0;
        }
    }
}
