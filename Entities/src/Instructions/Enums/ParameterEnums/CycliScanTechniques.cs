/*
 * Lists the scan techniques a CycliScan step can use and converts each one to the byte code sent
 * to the device. Each member carries a Description with its short display name, and EnumToByte
 * maps the members to 0 through 5 in declaration order.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    ///Techniques used for CycliScan
    /// </summary>
    public enum CycliScanTechniques
    {
        [Description("DC")]
        CST_DC,
        [Description("Sweep")]
        CST_Sweep,
        [Description("DC+AC")]
        CST_DCAC,
        [Description("EIS")]
        CST_EIS,
        [Description("Profile")]
        CST_Profile,
        [Description("Pulse")]
        CST_Pulse
    }

    /// <summary>
    /// Extension for <see cref="CycliScanTechniques"/>
    /// </summary>
    public static class CycliScanTechniquesExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="CycliScanTechniques"/> enum type
        /// </summary>
        /// <param name="methodCycliScanTechniques"></param>
        /// <returns></returns>
        public static byte EnumToByte(this CycliScanTechniques methodCycliScanTechniques)
        {
            // The codes come from explicit cases, not from the members' underlying values, so
            // reordering the members leaves them unchanged. A value with no case, such as an
            // integer cast to the enum, is sent as 0, the same code as CST_DC.
            switch (methodCycliScanTechniques)
            {
                case CycliScanTechniques.CST_DC:
                    return 0;
                case CycliScanTechniques.CST_Sweep:
                    return 1;
                case CycliScanTechniques.CST_DCAC:
                    return 2;
                case CycliScanTechniques.CST_EIS:
                    return 3;
                case CycliScanTechniques.CST_Profile:
                    return 4;
                case CycliScanTechniques.CST_Pulse:
                    return 5;
                default:
                    return 0;
            }
        }
    }
}
