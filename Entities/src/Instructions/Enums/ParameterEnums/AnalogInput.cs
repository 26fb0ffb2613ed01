/*
 * Defines how many external analog input channels a method uses and converts between that choice,
 * the device byte and the plain channel count. NumberOfChannelsToList builds the choices a method
 * field control may offer from the number of channels available. GetChannelIntValue turns a chosen
 * entry back into its count, and EnumToByte gives the code sent to the device. The list holds Enum
 * values, so the count lookup accepts any Enum and checks the type itself.
 */
using Entities.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Entities.Instructions.Enums.ParameterEnums
{
    /// <summary>
    /// Used to set the amount of external channels used in methods with more the 1 analog input
    /// </summary>
    public enum MethodAnalogInput
    {
        /// <summary>
        /// No external Device used or connected
        /// </summary>
        [Description("No channel selected")]
        MAI_NONE,

        /// <summary>
        /// External Analogin Peripheral 01 or MultiplexedACVMeasurements 01
        /// </summary>
        [Description("1 channel")]
        MAI_01,

        /// <summary>
        /// External Analogin Peripheral 01-02 or MultiplexedACVMeasurements 01-02
        /// </summary>
        [Description("2 channels")]
        MAI_02,

        /// <summary>
        /// External Analogin Peripheral 01-04 or MultiplexedACVMeasurements 01-04
        /// </summary>
        [Description("4 channels")]
        MAI_04,

        /// <summary>
        /// External Analogin Peripheral 01-08 or MultiplexedACVMeasurements 01-08
        /// </summary>
        [Description("8 channels")]
        MAI_08,

        /// <summary>
        /// External Analogin Peripheral 01-16 or MultiplexedACVMeasurements 01-16
        /// </summary>
        [Description("16 channels")]
        MAI_16,

        /// <summary>
        /// External Analogin Peripheral 01-24 or MultiplexedACVMeasurements 01-16
        /// </summary>
        [Description("24 channels")]
        MAI_24,

        /// <summary>
        /// External Analogin Peripheral 01-32 or MultiplexedACVMeasurements 01-32
        /// </summary>
        [Description("32 channels")]
        MAI_32,

        /// <summary>
        /// External Analogin Peripheral 01-40 or MultiplexedACVMeasurements 01-40
        /// </summary>
        [Description("40 channels")]
        MAI_40,

        /// <summary>
        /// External Analogin Peripheral 01-48 or MultiplexedACVMeasurements 01-48
        /// </summary>
        [Description("48 channels")]
        MAI_48,

        /// <summary>
        /// External Analogin Peripheral 01-56 or MultiplexedACVMeasurements 01-56
        /// </summary>
        [Description("56 channels")]
        MAI_56,

        /// <summary>
        /// External Analogin Peripheral 01-64 or MultiplexedACVMeasurements 01-64
        /// </summary>
        [Description("64 channels")]
        MAI_64
    }

    /// <summary>
    /// Extensions for <see cref="MethodAnalogInput"/>
    /// </summary>
    public static class MethodAnalogInputExtensions
    {
        /// <summary>
        /// Parses the Analog Input Channels
        /// </summary>
        /// <param name="methodAnalogInput"></param>
        /// <returns></returns>
        public static byte EnumToByte(this MethodAnalogInput methodAnalogInput)
        {
            // The byte is a step index, not the channel count. From MAI_04 on, each member is one
            // above the previous, so MAI_08 gives 3, MAI_16 gives 4 and MAI_64 gives 10. Use
            // GetChannelIntValue when the number of channels is needed.
            switch (methodAnalogInput)
            {
                case MethodAnalogInput.MAI_NONE:
                    return 0;
                case MethodAnalogInput.MAI_01:
                    return 1;
                case MethodAnalogInput.MAI_02:
                    return 1;
                case MethodAnalogInput.MAI_04:
                    return 2;
                case MethodAnalogInput.MAI_08:
                    return 3;
                case MethodAnalogInput.MAI_16:
                    return 4;
                case MethodAnalogInput.MAI_24:
                    return 5;
                case MethodAnalogInput.MAI_32:
                    return 6;
                case MethodAnalogInput.MAI_40:
                    return 7;
                case MethodAnalogInput.MAI_48:
                    return 8;
                case MethodAnalogInput.MAI_56:
                    return 9;
                case MethodAnalogInput.MAI_64:
                    return 10;
                // Values with no case are sent as 0, the same code as MAI_NONE.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts the nr of Main Channels to a list for Method Field Controls
        /// </summary>
        /// <param name="analogInputChannels"></param>
        /// <returns></returns>
        public static List<Enum> NumberOfChannelsToList(int analogInputChannels)
        {
            // MAI_NONE is always the first entry, so a count of 0 or a negative count still yields
            // a list with one choice.
            List<Enum> lstChannels = new List<Enum> { MethodAnalogInput.MAI_NONE };

            // A count of exactly 1 returns early with MAI_NONE and MAI_01. MAI_01 is offered only
            // in this case, never alongside MAI_02 or higher.
            if(analogInputChannels == 1)
            {
                lstChannels.Add(MethodAnalogInput.MAI_01);
                return lstChannels;
            }

            // The checks are cumulative thresholds, so every option up to the largest one the
            // count reaches is added, in ascending order. For example, 20 channels gives NONE, 02,
            // 04, 08 and 16, and 3 channels gives NONE and 02. Any count of 64 or more gives every
            // option from 02 to 64.
            if (analogInputChannels >= 2)
                lstChannels.Add(MethodAnalogInput.MAI_02);
            if (analogInputChannels >= 4)
                lstChannels.Add(MethodAnalogInput.MAI_04);
            if (analogInputChannels >= 8)
                lstChannels.Add(MethodAnalogInput.MAI_08);
            if (analogInputChannels >= 16)
                lstChannels.Add(MethodAnalogInput.MAI_16);
            if (analogInputChannels >= 24)
                lstChannels.Add(MethodAnalogInput.MAI_24);
            if (analogInputChannels >= 32)
                lstChannels.Add(MethodAnalogInput.MAI_32);
            if (analogInputChannels >= 40)
                lstChannels.Add(MethodAnalogInput.MAI_40);
            if (analogInputChannels >= 48)
                lstChannels.Add(MethodAnalogInput.MAI_48);
            if (analogInputChannels >= 56)
                lstChannels.Add(MethodAnalogInput.MAI_56);
            if (analogInputChannels >= 64)
                lstChannels.Add(MethodAnalogInput.MAI_64);

            return lstChannels;
        }

        /// <summary>
        /// Converts the method to the number of channels
        /// </summary>
        /// <param name="methodAnalogInput"></param>
        /// <returns></returns>
        public static int GetChannelIntValue(Enum methodAnalogInput)
        {
            // The parameter is typed Enum to match the List<Enum> built by NumberOfChannelsToList.
            // A null or an Enum of any other type fails the pattern match and gives 0.
            if (methodAnalogInput is MethodAnalogInput analogInputChannels)
            {
                // Returns the channel count named by the member. For example, MAI_24 gives 24,
                // where EnumToByte gives 5.
                switch (analogInputChannels)
                {
                    case MethodAnalogInput.MAI_NONE:
                        return 0;
                    case MethodAnalogInput.MAI_01:
                        return 1;
                    case MethodAnalogInput.MAI_02:
                        return 2;
                    case MethodAnalogInput.MAI_04:
                        return 4;
                    case MethodAnalogInput.MAI_08:
                        return 8;
                    case MethodAnalogInput.MAI_16:
                        return 16;
                    case MethodAnalogInput.MAI_24:
                        return 24;
                    case MethodAnalogInput.MAI_32:
                        return 32;
                    case MethodAnalogInput.MAI_40:
                        return 40;
                    case MethodAnalogInput.MAI_48:
                        return 48;
                    case MethodAnalogInput.MAI_56:
                        return 56;
                    case MethodAnalogInput.MAI_64:
                        return 64;
                    // An undefined MethodAnalogInput value counts as 0 channels, like MAI_NONE.
                    default:
                        return 0;
                }
            }
            return 0;
        }
    }
}
