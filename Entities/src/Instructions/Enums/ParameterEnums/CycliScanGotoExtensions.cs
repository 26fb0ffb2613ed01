/*
 * Encodes the goto target as a byte from 0 to 5 in the order CH1, DCH1, N1, CH2, DCH2, TASK. An
 * unlisted value sends 0, which the instrument cannot tell apart from CSG_CH1.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanGotoExtensions
{
    public static byte EnumToByte(this CycliScanGoto methodCycliScanGoto)
    {
        switch (methodCycliScanGoto)
        {
            case CycliScanGoto.CSG_CH1:
                return 0;
            case CycliScanGoto.CSG_DCH1:
                return 1;
            case CycliScanGoto.CSG_N1:
                return 2;
            case CycliScanGoto.CSG_CH2:
                return 3;
            case CycliScanGoto.CSG_DCH2:
                return 4;
            case CycliScanGoto.CSG_TASK:
                return 5;
            default:
                return 0;
        }
    }
}
