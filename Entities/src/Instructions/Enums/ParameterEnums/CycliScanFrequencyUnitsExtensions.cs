/*
 * Encodes the frequency unit from largest to smallest: MHz 0, kHz 1, Hz 2, mHz 3. CSFU_MHz and
 * CSFU_mHz differ only in letter case, and an unknown value sends 0, the MHz code.
 */
namespace Entities.Instructions.Enums.ParameterEnums;

public static class CycliScanFrequencyUnitsExtensions
{
    public static byte EnumToByte(this CycliScanFrequencyUnits methodCycliScanFreqUnits)
    {
        switch (methodCycliScanFreqUnits)
        {
            case CycliScanFrequencyUnits.CSFU_MHz:
                return 0;
            case CycliScanFrequencyUnits.CSFU_kHz:
                return 1;
            case CycliScanFrequencyUnits.CSFU_Hz:
                return 2;
            case CycliScanFrequencyUnits.CSFU_mHz:
                return 3;
            default:
                return 0;
        }
    }
}
