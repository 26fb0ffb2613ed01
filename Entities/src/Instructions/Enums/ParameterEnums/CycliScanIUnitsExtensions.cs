namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanIUnitsExtensions
{
    public static byte EnumToByte(this CycliScanIUnits methodCycliScanIunits)
    {
        switch (methodCycliScanIunits)
        {
            case CycliScanIUnits.CSIU_A:
                return 0;
            case CycliScanIUnits.CSIU_mA:
                return 1;
            case CycliScanIUnits.CSIU_uA:
                return 2;
            case CycliScanIUnits.CSIU_Crate:
                return 3;
            default:
                return 0;
        }
    }
}
