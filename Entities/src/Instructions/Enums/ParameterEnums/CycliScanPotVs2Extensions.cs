/*
 * Encodes CSV2_VvsEstart as 0 and CSV2_VAbs as 1. Because VvsEstart holds code 0, unlisted values
 * are sent the same way.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanPotVs2Extensions
{
    public static byte EnumToByte(this CycliScanPotentialVersion2 cycliScanPotVs2)
    {
        switch (cycliScanPotVs2)
        {
            case CycliScanPotentialVersion2.CSV2_VvsEstart:
                return 0;
            case CycliScanPotentialVersion2.CSV2_VAbs:
                return 1;
            default:
                return 0;
        }
    }
}
