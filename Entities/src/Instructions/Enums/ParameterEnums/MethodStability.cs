/*
 * Lists the potentiostat stability settings, converts each one to its device byte and builds the
 * list of settings a user may choose from. The first four members are general settings and the
 * rest are service-only bandwidth settings. GetStabilityForMethod adds those only for the SERVICE
 * access mode, while EnumToByte encodes every member regardless of access mode.
 */
using Entities.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// Stability setting on the potentiostat,<br />
    /// This allows for tweaking of the "sensitivity" of the PID
    /// </summary>
    public enum MethodStability
    {
        /// <summary>
        /// Automatically selects suitable Mode for Measurement
        /// </summary>
        [Description("Automatic")]
        MS_AUTOMATIC,

        /// <summary>
        /// High Speed Mode, highest possible time resolution
        /// </summary>
        [Description("High Speed")]
        MS_HIGHSPEED,

        /// <summary>
        /// Standard Mode, for Typically expected Noise on the cell
        /// </summary>
        [Description("Standard")]
        MS_STANDARD,

        /// <summary>
        /// High stability, for high noise / high capacitance cells 
        /// </summary>
        [Description("High Stability")]
        MS_HIGHSTAB,

        /// <summary>
        /// SERVICE ONLY<br />
        /// Used in measurements with a bandwidth up to 100kHz (e.g. voltage ramp > 1000 V/s), 
        /// limited to 1A
        /// </summary>
        [Description("100 kHz")]
        MS_100K,

        /// <summary>
        /// SERVICE ONLY<br />
        /// Used in measurements with a bandwidth up to 1 MHz (e.g. voltage ramp > 10 kV/s), 
        /// limited to 0.02A
        /// </summary>
        [Description("1 MHz")]
        MS_1M,

        /// <summary>
        /// SERVICE ONLY<br />
        /// Used in measurements with a bandwidth up to 3MHz (e.g, voltage ramp > 30 kV/s)
        /// May not activate all diff. stability restrictions
        /// </summary>
        [Description("3 MHz")]
        MS_3M,

        /// <summary>
        /// SERVICE ONLY<br />
        /// Used in measurements with a bandwidth up to 8 MHz (e.g, voltage ramp > 30 kV/s)
        /// May not activate all diff. stability restrictions
        /// </summary>
        [Description("8 MHz")]
        MS_8M,

        /// <summary>
        /// SERVICE ONLY<br />
        /// Used in measurements with a bandwidth limit of 500 Hz
        /// </summary>
        [Description("500 Hz")]
        MS_500,

        /// <summary>
        /// SERVICE ONLY<br />
        /// Used with the IMpedance applet for low impedances above 50kHz
        /// </summary>
        [Description("50 kHz")]
        MS_50K,

    }

    /// <summary>
    /// Extensions for <see cref="MethodStability"/>
    /// </summary>
    public static class MethodStabilityExtensions
    {
        /// <summary>
        /// Returns the byte Equivalent, as defined in the DCUniCORE documentation, of a <see cref="MethodStability"/> enum type
        /// </summary>
        /// <param name="methodStability"></param>
        /// <returns></returns>
        public static byte EnumToByte(this MethodStability methodStability)
        {
            // Codes follow declaration order from 0 for MS_AUTOMATIC to 9 for MS_50K, so the
            // bandwidth settings are not in ascending order of frequency: MS_8M is 7, MS_500 is 8
            // and MS_50K is 9.
            switch (methodStability)
            {
                case MethodStability.MS_AUTOMATIC: return 0;
                case MethodStability.MS_HIGHSPEED: return 1;
                case MethodStability.MS_STANDARD: return 2;
                case MethodStability.MS_HIGHSTAB: return 3;
                case MethodStability.MS_100K: return 4;
                case MethodStability.MS_1M: return 5;
                case MethodStability.MS_3M: return 6;
                case MethodStability.MS_8M: return 7;
                case MethodStability.MS_500: return 8;
                case MethodStability.MS_50K: return 9;
                default:
                    // Unlike the other parameter encoders in this namespace, an undefined value
                    // falls back to 1, the code of MS_HIGHSPEED, not to the 0 used for
                    // MS_AUTOMATIC.
                    return 1;
            }
        }

        /// <summary>
        /// Returns a list of the valid actions to use for <see cref="InstructionMethodBaseGuis.MethodBaseParametersInControl.cBoxStabilites"/>
        /// </summary>
        /// <param name="accessMode"></param>
        /// <returns></returns>
        public static List<Enum> GetStabilityForMethod(AccessMode accessMode)
        {

            // MS_AUTOMATIC is never offered, whatever the access mode. The list always starts with
            // high speed, standard and high stability, in that order.
            List<Enum> lstStabilityOptions = new List<Enum>
            {
                MethodStability.MS_HIGHSPEED,
                MethodStability.MS_STANDARD,
                MethodStability.MS_HIGHSTAB
            };

            // Only AccessMode.SERVICE unlocks the six bandwidth settings; every other access mode
            // gets just the three base options. The extra settings are appended after the base
            // options in declaration order, giving nine entries in all.
            if (accessMode == AccessMode.SERVICE)
            {
                lstStabilityOptions.Add(MethodStability.MS_100K);
                lstStabilityOptions.Add(MethodStability.MS_1M);
                lstStabilityOptions.Add(MethodStability.MS_3M);
                lstStabilityOptions.Add(MethodStability.MS_8M);
                lstStabilityOptions.Add(MethodStability.MS_500);
                lstStabilityOptions.Add(MethodStability.MS_50K);
            }
            // A new list is built on every call, so a caller may change the returned list without
            // affecting later calls.
            return lstStabilityOptions;
        }
    }
}
