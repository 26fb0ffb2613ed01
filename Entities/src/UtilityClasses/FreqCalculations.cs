/*
 * Turns a frequency into the two 16-bit words of the frequency command: the frequency is sent as
 * a float, word 1 holding bytes 0-1 and word 2 bytes 2-3, the same split every other float value
 * of the comm array gets.
 */
using System.Globalization;
using Entities.Instructions.CommArray.CommArrayValues.Helpers;

namespace Entities.UtilityClasses
{
    public static class FreqCalculations
    {
        public static ushort CalculatedFrequencyWord1(List<object?> input)
        {
            return FloatValueHelpers.GetFloatTuple(Frequency(input)).Item1;
        }

        public static ushort CalculatedFrequencyWord2(List<object?> input)
        {
            return FloatValueHelpers.GetFloatTuple(Frequency(input)).Item2;
        }

        private static float Frequency(List<object?> input)
        {
            return Convert.ToSingle(input[0], CultureInfo.InvariantCulture);
        }
    }
}
