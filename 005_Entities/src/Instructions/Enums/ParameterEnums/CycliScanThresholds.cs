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
        [Description("Timer>")]
        CSTH_TimerB,
        [Description("I>")]
        CSTH_IB,
        [Description("I<")]
        CSTH_IS,
        [Description("E>")]
        CSTH_EB,
        [Description("E<")]
        CSTH_ES,
        [Description("Zabs>")]
        CSTH_ZabsB,
        [Description("Zabs<")]
        CSTH_ZabsS,
        [Description("An1>")]
        CSTH_An1B,
        [Description("An1<")]
        CSTH_An1S,
        [Description("|dE/dt|>")]
        CSTH_dEdtB,
        [Description("|dE/dt|<")]
        CSTH_dEdtS,
        [Description("|dI/dt|>")]
        CSTH_dIdtB,
        [Description("|dI/dt|<")]
        CSTH_dIdtS,
        [Description("An2>")]
        CSTH_An2B,
        [Description("An2<")]
        CSTH_An2S,
        [Description("Temp>")]
        CSTH_TempB,
        [Description("Q>")]
        CSTH_QB,
        [Description("Q<")]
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
