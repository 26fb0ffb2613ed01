/*
 * Names where the IR value for a method comes from, either entered manually or taken from an EIS
 * determination, and converts the choice to the device byte: 0 for manual, 1 for EIS.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// Source of IR value
    /// </summary>
    public enum IrFeedbackFrom
    {
        /// <summary>
        /// Manual
        /// </summary>
        [Description("Manual")]
        IFF_MANUAL,

        /// <summary>
        /// IR from EIS IR determination after EIS
        /// </summary>
        [Description("EIS")]
        IFF_EIS
    }

    /// <summary>
    /// Extension for <see cref="IrFeedbackFrom"/>
    /// </summary>
    public static class IrFeedBackFromExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="IrFeedbackFrom"/> enum type
        /// </summary>
        /// <param name="methodIrFeedbackFrom"></param>
        /// <returns></returns>
        public static byte EnumToByte(this IrFeedbackFrom methodIrFeedbackFrom)
        {
            // Any value other than IFF_EIS, including undefined ones, is sent as 0, the code of
            // IFF_MANUAL.
            switch (methodIrFeedbackFrom)
            {
                case IrFeedbackFrom.IFF_MANUAL:
                    return 0;
                case IrFeedbackFrom.IFF_EIS:
                    return 1;
                default:
                    return 0;
            }
        }
    }
}
