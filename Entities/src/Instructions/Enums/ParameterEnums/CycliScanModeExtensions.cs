/*
 * Encodes the control mode as CV 0, CC 1, OCP 2, CR 3, CP 4. The codes come from the switch, not
 * from the enum's numeric values, and unknown values are sent as CSM_CV.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanModeExtensions
{
    public static byte EnumToByte(this CycliScanMode methodCycliScanMode)
    {
        switch (methodCycliScanMode)
        {
            case CycliScanMode.CSM_CV:
                return 0;
            case CycliScanMode.CSM_CC:
                return 1;
            case CycliScanMode.CSM_OCP:
                return 2;
            case CycliScanMode.CSM_CR:
                return 3;
            case CycliScanMode.CSM_CP:
                return 4;
            default:
                return 0;
        }
    }
}
