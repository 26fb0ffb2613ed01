/*
 * Gives the voltage span of each analog output type as numbers and as text, and scales an input of
 * up to 100 into a 16-bit output code for that type.
 */
namespace Entities.Devices.Enums.DeviceProperties
{

    /// <summary>
    /// Provides functions preformed on AnalogOutType
    /// getting the device limits, and conversions.
    /// </summary>
    public static class ExtensionsAnalogOutType
    {
        public static double GetDeviceAnalogOutMax(this AnalogOutType analogOutType)
        {
            // Unknown types get 0 here and in GetDeviceAnalogOutMin, which gives them an empty
            // span.
            double ret = analogOutType switch
            {
                AnalogOutType.AnaOut_0_4 => 4.096,
                AnalogOutType.AnaOut_10 => 10.0,
                _ => 0.0
            };
            return ret;
        }

        public static string GetDeviceAnalogOutMaxStr(this AnalogOutType analogOutType)
        {
            // Formats with the current culture, so 4.096 may read 4,096V on some systems.
            return GetDeviceAnalogOutMax(analogOutType).ToString() + "V";
        }

        public static double GetDeviceAnalogOutMin(this AnalogOutType analogOutType)
        {
            double ret = analogOutType switch
            {
                AnalogOutType.AnaOut_0_4 => 0.0,
                AnalogOutType.AnaOut_10 => -10.0,
                _ => 0.0
            };
            return ret;
        }

        public static string GetDeviceAnalogOutMinStr(this AnalogOutType analogOutType)
        {
            return GetDeviceAnalogOutMin(analogOutType).ToString() + "V";
        }

        public static ushort CalculateRdeSpeed(this AnalogOutType analogOutType, double inputValue)
        {
            double scaledValue = inputValue;
            // AnaOut_0_4 and unknown types map 0..100 onto 0..65535, and AnaOut_10 maps -100..100
            // onto 65535..0. For AnaOut_10 an input of 0 gives 32767.5, which Math.Round's
            // round-half-to-even turns into 32768, and an input of 100 gives 0.
            switch (analogOutType)
            {
                case AnalogOutType.AnaOut_0_4:
                    scaledValue = scaledValue * 0.01 * 65535;
                    return (ushort)Math.Round(scaledValue);
                case AnalogOutType.AnaOut_10:
                    scaledValue = scaledValue * 32767.5 / 100;
                    scaledValue = 32767.5 - scaledValue;
                    return (ushort)Math.Round(scaledValue);
                default:
                    return (ushort)Math.Round(inputValue * 0.01 * 65535);
            }
        }
    }
}
