/*
 * Encodes the P unit, with W as 0 and mW as 1; any other value also sends 0, the W code.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanPUnitsExtensions
{
    public static byte EnumToByte(this CycliScanPUnits methodCycliScanPunits)
    {
        switch (methodCycliScanPunits)
        {
            case CycliScanPUnits.CSPU_W:
                return 0;
            case CycliScanPUnits.CSPU_mW:
                return 1;
            default:
                return 0;
        }
    }
}
