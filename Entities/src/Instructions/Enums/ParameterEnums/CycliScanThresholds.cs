/*
 * Lists the threshold quantities a CycliScan step can be tested against, each with a Description
 * for the text shown to users, and converts each one to its device byte. The members run from
 * CSTH_Select through timer, current, potential, impedance, analog input, rate of change,
 * temperature and charge entries, and EnumToByte gives them the codes 0 to 19 in declaration
 * order.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    ///Thresholds used for CycliScan
    /// </summary>
    public enum CycliScanThresholds
    {
        /// <summary>
        /// CSTH_Select is the first member, so it is the default value of an unset
        /// CycliScanThresholds field and encodes as 0.
        /// </summary>
        [Description("Select")]
        CSTH_Select,
        [Description("Duration")]
        CSTH_Duration,
        [Description("Timer B")]
        CSTH_TimerB,
        [Description("IB")]
        CSTH_IB,
        [Description("IS")]
        CSTH_IS,
        [Description("EB")]
        CSTH_EB,
        [Description("ES")]
        CSTH_ES,
        [Description("ZabsB")]
        CSTH_ZabsB,
        [Description("ZabsS")]
        CSTH_ZabsS,
        [Description("An1B")]
        CSTH_An1B,
        [Description("An1S")]
        CSTH_An1S,
        [Description("dEdtB")]
        CSTH_dEdtB,
        [Description("dEdtS")]
        CSTH_dEdtS,
        [Description("dIdtB")]
        CSTH_dIdtB,
        [Description("dIdtS")]
        CSTH_dIdtS,
        [Description("An2B")]
        CSTH_An2B,
        [Description("An2S")]
        CSTH_An2S,
        [Description("TemperatureB")]
        CSTH_TempB,
        [Description("QB")]
        CSTH_QB,
        [Description("QS")]
        CSTH_QS
    }

    /// <summary>
    /// Extension for <see cref="CycliScanThresholds"/>
    /// </summary>
    public static class CycliScanThresholdsExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="CycliScanThresholds"/> enum type
        /// </summary>
        /// <param name="methodCycliScanThresholds"></param>
        /// <returns></returns>
        public static byte EnumToByte(this CycliScanThresholds methodCycliScanThresholds)
        {
            // Each member's code is its position in the list, counting CSTH_Select as 0. For
            // example CSTH_ZabsB, the eighth member, gives 7, and CSTH_QS, the last, gives 19. The
            // cases fix the codes, not the members' underlying values, so a new threshold needs
            // its own case here or it is sent as 0.
            switch (methodCycliScanThresholds)
            {
                case CycliScanThresholds.CSTH_Select:
                    return 0;
                case CycliScanThresholds.CSTH_Duration:
                    return 1;
                case CycliScanThresholds.CSTH_TimerB:
                    return 2;
                case CycliScanThresholds.CSTH_IB:
                    return 3;
                case CycliScanThresholds.CSTH_IS:
                    return 4;
                case CycliScanThresholds.CSTH_EB:
                    return 5;
                case CycliScanThresholds.CSTH_ES:
                    return 6;
                case CycliScanThresholds.CSTH_ZabsB:
                    return 7;
                case CycliScanThresholds.CSTH_ZabsS:
                    return 8;
                case CycliScanThresholds.CSTH_An1B:
                    return 9;
                case CycliScanThresholds.CSTH_An1S:
                    return 10;
                case CycliScanThresholds.CSTH_dEdtB:
                    return 11;
                case CycliScanThresholds.CSTH_dEdtS:
                    return 12;
                case CycliScanThresholds.CSTH_dIdtB:
                    return 13;
                case CycliScanThresholds.CSTH_dIdtS:
                    return 14;
                case CycliScanThresholds.CSTH_An2B:
                    return 15;
                case CycliScanThresholds.CSTH_An2S:
                    return 16;
                case CycliScanThresholds.CSTH_TempB:
                    return 17;
                case CycliScanThresholds.CSTH_QB:
                    return 18;
                case CycliScanThresholds.CSTH_QS:
                    return 19;
                // An undefined value is sent as 0, exactly the code CSTH_Select produces.
                default:
                    return 0;
            }
        }
    }
}
