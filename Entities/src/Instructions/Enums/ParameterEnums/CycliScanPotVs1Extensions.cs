/*
 * Encodes the CycliScanPotentialVersion1 choice as V 0, VvsPrev 1, VvsOCP 2; unknown values send
 * 0, the plain CSV1_V code.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanPotVs1Extensions
{
    public static byte EnumToByte(this CycliScanPotentialVersion1 cycliScanPotVs1)
    {
        switch (cycliScanPotVs1)
        {
            case CycliScanPotentialVersion1.CSV1_V:
                return 0;
            case CycliScanPotentialVersion1.CSV1_VvsPrev:
                return 1;
            case CycliScanPotentialVersion1.CSV1_VvsOCP:
                return 2;
            default:
                return 0;
        }
    }
}
