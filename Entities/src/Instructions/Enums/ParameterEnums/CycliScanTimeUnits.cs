/*
 * Lists the time units a CycliScan duration can be given in, each with its unit symbol as the
 * Description, and converts them to device byte codes from 0 for seconds up to 3 for days.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    ///TimeUnits used for CycliScan
    /// </summary>
    public enum CycliScanTimeUnits
    {
        [Description("s")]
        CSTU_Seconds,

        [Description("min")]
        CSTU_Minutes,

        [Description("h")]
        CSTU_Hours,

        [Description("d")]
        CSTU_Days
    }

    /// <summary>
    /// Extension for <see cref="CycliScanTimeUnits"/>
    /// </summary>
    public static class CycliScanTimeUnitsExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="CycliScanTimeUnits"/> enum type
        /// </summary>
        /// <param name="methodCycliScanTimeUnits"></param>
        /// <returns></returns>
        public static byte EnumToByte(this CycliScanTimeUnits methodCycliScanTimeUnits)
        {
            // Codes follow the order seconds, minutes, hours, days. An undefined value falls back
            // to 0, so it is sent with the same code as seconds.
            switch (methodCycliScanTimeUnits)
            {
                case CycliScanTimeUnits.CSTU_Seconds:
                    return 0;
                case CycliScanTimeUnits.CSTU_Minutes:
                    return 1;
                case CycliScanTimeUnits.CSTU_Hours:
                    return 2;
                case CycliScanTimeUnits.CSTU_Days:
                    return 3;
                default:
                    return 0;
            }
        }
    }
}
