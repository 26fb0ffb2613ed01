/*
 * Lists the measurement configurations a method can request and converts each one to the device
 * byte. MMC_STANDARD encodes as 0 and every MMC_nn member as nn. That number also starts each
 * member's Description text, which gives a short label for most configurations.
 */
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{

    /// <summary>
    /// Used to select a specific measurement configuration. <br />
    /// Standard Config if none Specified
    /// </summary>
    public enum MethodMeasConfig
    {
        /// <summary>
        /// MMC_STANDARD is the first member, so an unset MethodMeasConfig field holds it and
        /// encodes as 0.
        /// </summary>
        [Description("Standard")]
        MMC_STANDARD,

        [Description("01 => High speed")]
        MMC_01,

        [Description("02 => Force Auto-Range")]
        MMC_02,

        /// <summary>
        /// MMC_03 has no label beyond its number; its Description is only "03".
        /// </summary>
        [Description("03")]
        MMC_03,

        [Description("04 => RDE Current Measurement")]
        MMC_04,

        [Description("05 => APB Extern")]
        MMC_05,

        [Description("06 => APB Extern + I-Average")]
        MMC_06,

        [Description("07 => APB Extern + I-Average (3-Quadrant)")]
        MMC_07,

        [Description("08 => 3-Quadrant (>=32bit)")]
        MMC_08,

        [Description("09 => Galvanostatic WE-CE")]
        MMC_09,

        [Description("10 => Vmix with the filter")]
        MMC_10,

        [Description("11 => Mixed mode selection of the current measurement range")]
        MMC_11,

        [Description("12 => EA IImax, Vmax Calculation with a variable Start")]
        MMC_12
    }

    /// <summary>
    /// Extensions for <see cref="MethodMeasConfig"/>
    /// </summary>
    public static class MethodMeasConfigExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="MethodMeasConfig"/> enum type
        /// </summary>
        /// <param name="methodMeasConfig"></param>
        /// <returns></returns>
        public static byte EnumToByte(this MethodMeasConfig methodMeasConfig)
        {
            // Each MMC_nn case returns nn; for example, MMC_07 gives 7 and MMC_12 gives 12. These
            // cases fix the codes, not the members' underlying values.
            switch (methodMeasConfig)
            {
                case MethodMeasConfig.MMC_STANDARD:
                    return 0;
                    case MethodMeasConfig.MMC_01:
                    return 1;
                case MethodMeasConfig.MMC_02:
                    return 2;
                case MethodMeasConfig.MMC_03:
                    return 3;
                case MethodMeasConfig.MMC_04:
                    return 4;
                case MethodMeasConfig.MMC_05:
                    return 5;
                case MethodMeasConfig.MMC_06:
                    return 6;
                case MethodMeasConfig.MMC_07:
                    return 7;
                case MethodMeasConfig.MMC_08:
                    return 8;
                case MethodMeasConfig.MMC_09:
                    return 9;
                case MethodMeasConfig.MMC_10:
                    return 10;
                case MethodMeasConfig.MMC_11:
                    return 11;
                case MethodMeasConfig.MMC_12:
                    return 12;
                // An undefined value is sent as 0, the standard configuration's code.
                default:
                    return 0;
            }
        }
    }
}
