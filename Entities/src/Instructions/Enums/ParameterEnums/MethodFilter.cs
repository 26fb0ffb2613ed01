/*
 * Lists the analog filter settings a method can select, with the cutoff or Automatic as
 * Description text, and converts each one to a device byte from 0 for Automatic to 5 for 10 Hz.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// The Analog Filter used in the Method
    /// </summary>
    public enum MethodFilter
    {
        [Description("Automatic")]
        MF_AUTOMATIC,

        [Description("1MHz (Let-Go Card only)")]
        MF_1M,

        [Description("100kHz")]
        MF_100K,

        [Description("10kHz")]
        MF_10K,

        [Description("1kHz")]
        MF_1K,

        [Description("10Hz")]
        MF_10
    }

    /// <summary>
    /// Extension for <see cref="MethodFilter"/>
    /// </summary>
    public static class MethodFilterExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="MethodFilter"/> enum type
        /// </summary>
        /// <param name="methodFilter"></param>
        /// <returns></returns>
        public static byte EnumToByte(this MethodFilter methodFilter)
        {
            // Codes follow declaration order, with the fixed cutoffs descending from 1 MHz at 1 to
            // 10 Hz at 5. An undefined value falls back to 0, the same code as MF_AUTOMATIC.
            switch (methodFilter)
            {
                case MethodFilter.MF_AUTOMATIC: return 0;
                case MethodFilter.MF_1M: return 1;
                case MethodFilter.MF_100K: return 2;
                case MethodFilter.MF_10K: return 3;
                case MethodFilter.MF_1K: return 4;
                case MethodFilter.MF_10: return 5;
                default:
                    return 0;
            }
        }
    }
}
