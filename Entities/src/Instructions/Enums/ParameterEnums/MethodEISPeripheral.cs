/*
 * Defines how many external peripheral channels an EIS method may use and converts the choice to
 * the device byte. Member Descriptions name the peripheral range, and EnumToByte gives MEP_NONE
 * the code 0 and the ranges up to 01-08 codes from 1 to 3.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// The number of external device channels usable by the method<br />
    /// Channels may only be used if the feature to them is active
    /// </summary>
    public enum MethodEisPeripheral
    {
        /// <summary>
        /// No external Device used or connected
        /// </summary>
        [Description("No Peripheral selected")]
        MEP_NONE,

        /// <summary>
        /// Method may only use 1 channel
        /// </summary>
        [Description("Peripheral 01")]
        MEP_01,

        /// <summary>
        /// Measurement and analog control of peripheral 01 are active Method may only use channel 1 and 2
        /// </summary>
        [Description("Peripheral 01-02")]
        MEP_02,

        /// <summary>
        /// Measurement and analog control of peripheral 01-04 are active Method may only use channel 1 and 4
        /// </summary>
        [Description("Peripheral 01-04")]
        MEP_04,

        /// <summary>
        /// Measurement and analog control of peripheral 01-08 are active Method may only use channel 1 and 8
        /// </summary>
        [Description("Peripheral 01-08")]
        MEP_08,
    }

    /// <summary>
    /// Extension for <see cref="MethodEisPeripheral"/>
    /// </summary>
    public static class MethodEisPeripheralExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="MethodEisPeripheral"/> enum type
        /// </summary>
        /// <param name="methodEisPeripheral"></param>
        /// <returns></returns>
        public static byte EnumToByte(this MethodEisPeripheral methodEisPeripheral)
        {
            // The byte is a step index rather than a channel count: MEP_04 gives 2 and MEP_08
            // gives 3. Only the members shown have cases, so a wider range added to the enum would
            // encode as 0 until it gets its own case.
            switch (methodEisPeripheral)
            {
                case MethodEisPeripheral.MEP_NONE:
                    return 0;
                case MethodEisPeripheral.MEP_01:
                    return 1;
                case MethodEisPeripheral.MEP_02:
                    return 1;
                case MethodEisPeripheral.MEP_04:
                    return 2;
                case MethodEisPeripheral.MEP_08:
                    return 3;
                // Undefined values are sent as 0, the code for no peripheral.
                default:
                    return 0;
            }
        }
    }
}
