/*
 * Lists the measuring modes a method can run in (standard, high speed or fast scan) and converts
 * each one to the device byte 0, 1 or 2, in that order.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// The Measuring Mode of the Method
    /// </summary>
    public enum MethodMode
    {
        /// <summary>
        /// Standard Speed
        /// </summary>
        [Description("Standard")]
        MM_STANDARD,

        /// <summary>
        /// High Speed
        /// </summary>
        [Description("High Speed")]
        MM_HISPEED,

        /// <summary>
        /// Fast Scan, technique specific
        /// </summary>
        [Description("Fast-scan")]
        MM_FASTSCAN,
    }

    /// <summary>
    /// Extension for <see cref="MethodMode"/>
    /// </summary>
    public static class MethodModeExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="MethodMode"/> enum type
        /// </summary>
        /// <param name="methodMode"></param>
        /// <returns></returns>
        public static byte EnumToByte(this MethodMode methodMode)
        {
            // Any value without a case, such as an integer cast to MethodMode, is sent as 0 and so
            // gets the same code as MM_STANDARD.
            switch (methodMode)
            {
                case MethodMode.MM_STANDARD:
                    return 0;
                case MethodMode.MM_HISPEED:
                    return 1;
                case MethodMode.MM_FASTSCAN:
                    return 2;
                default:
                    return 0;
            }
        }
    }
}
