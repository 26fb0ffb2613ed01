/*
 * Encodes the step label as a byte from 0 to 6 in the order N, CH1, DCH1, N1, CH2, DCH2, PRE. The
 * labels CH1 to DCH2 sit one code higher than the matching CycliScanGoto targets; for example, CH1
 * is 1 here but 0 there.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanLabelsExtensions
{
    public static byte EnumToByte(this CycliScanLabels methodCycliScanLabels)
    {
        switch (methodCycliScanLabels)
        {
            case CycliScanLabels.CSB_N:
                return 0;
            case CycliScanLabels.CSB_CH1:
                return 1;
            case CycliScanLabels.CSB_DCH1:
                return 2;
            case CycliScanLabels.CSB_N1:
                return 3;
            case CycliScanLabels.CSB_CH2:
                return 4;
            case CycliScanLabels.CSB_DCH2:
                return 5;
            case CycliScanLabels.CSB_PRE:
                return 6;
            default:
                return 0;
        }
    }
}
