/*
 * Lists the measurement configurations a method can request and converts each one to the device
 * byte. MMC_STANDARD encodes as 0 and every MMC_nn member as nn. Each member's Description gives
 * a short label of the configuration.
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
        [Description("standard")]
        MMC_STANDARD,

        [Description("INT_ac")]
        MMC_01,

        [Description("INT_ac E")]
        MMC_02,

        [Description("EXT_ac EI")]
        MMC_03,

        [Description("EXT_ac I")]
        MMC_04,

        [Description("EXT_ac E")]
        MMC_05,

        [Description("EXT_I INT_E")]
        MMC_06,

        [Description("EXT_E INT_I")]
        MMC_07,

        [Description("DirectE")]
        MMC_08,

        [Description("DirectE_INT_I")]
        MMC_09,

        [Description("Rfb_INT_I")]
        MMC_10,

        [Description("Bistat")]
        MMC_11,

        [Description("EXT_I BiStat")]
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
