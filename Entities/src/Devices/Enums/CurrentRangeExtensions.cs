/*
 * Translates the instrument's current ranges between enum values and the byte codes sent to the
 * device. It also steps up and down through the enum's value order and builds the run of ranges
 * between two bounds. The booster ranges reuse byte codes 0 and 1 of the first two direct ranges,
 * so decoding needs the booster flag to choose between them. Stepping and matching both work on
 * positions in the array from Enum.GetValues, which is sorted by underlying value, and they treat
 * positions 2 and 3 specially. The remaining helpers give each range its unit prefix, scale values
 * by that prefix and return the symmetric limit of 4, 40 or 400 for a range.
 */
using System;
using System.Collections.Generic;

namespace Entities.Devices.Enums
{
    public static class CurrentRangeExtensions
    {
        /// <summary>
        /// This function converts the CurrentRange into byte representation.
        /// it handle booster stat.
        /// </summary>
        /// <param name="currentRange"></param>
        /// <returns></returns>
        public static byte CurrentRangeByte(this CurrentRange currentRange)
        {
            // Codes follow the decades: CR_D_10A is 0 and each step down adds 1, so CR_D_100fA is
            // 14. CR_B_100A and CR_B_10A share codes 0 and 1 with CR_D_10A and CR_D_1A. Any value
            // not listed falls back to 4, the CR_D_1mA code.
            byte current_range = currentRange switch
            {
                CurrentRange.CR_B_100A => 0,
                CurrentRange.CR_B_10A => 1,
                CurrentRange.CR_D_10A => 0,
                CurrentRange.CR_D_1A => 1,
                CurrentRange.CR_D_100mA => 2,
                CurrentRange.CR_D_10mA => 3,
                CurrentRange.CR_D_1mA => 4,
                CurrentRange.CR_D_100uA => 5,
                CurrentRange.CR_D_10uA => 6,
                CurrentRange.CR_D_1uA => 7,
                CurrentRange.CR_D_100nA => 8,
                CurrentRange.CR_D_10nA => 9,
                CurrentRange.CR_D_1nA => 10,
                CurrentRange.CR_D_100pA => 11,
                CurrentRange.CR_D_10pA => 12,
                CurrentRange.CR_D_1pA => 13,
                CurrentRange.CR_D_100fA => 14,
                _ => 4
            };
            return current_range;
        }

        public static CurrentRange ByteToCurrentRange(this byte currentRange,bool booster)
        {
            // Reverses CurrentRangeByte, and only codes 0 and 1 depend on booster: 1 with booster
            // true gives CR_B_10A, and with false gives CR_D_1A. Codes above 14 fall back to
            // CR_D_1mA, which matches the encoder's fallback code 4.
            CurrentRange current_range = currentRange switch
            {
                0 => (booster)?CurrentRange.CR_B_100A:CurrentRange.CR_D_10A,
                1 => (booster) ? CurrentRange.CR_B_10A : CurrentRange.CR_D_1A,
                2 => CurrentRange.CR_D_100mA,
                3 => CurrentRange.CR_D_10mA,
                4 => CurrentRange.CR_D_1mA,
                5 => CurrentRange.CR_D_100uA,
                6 => CurrentRange.CR_D_10uA,
                7 => CurrentRange.CR_D_1uA,
                8 => CurrentRange.CR_D_100nA,
                9 => CurrentRange.CR_D_10nA,
                10 => CurrentRange.CR_D_1nA,
                11 => CurrentRange.CR_D_100pA,
                12 => CurrentRange.CR_D_10pA,
                13 => CurrentRange.CR_D_1pA,
                14 => CurrentRange.CR_D_100fA,
                _ => CurrentRange.CR_D_1mA
            };
            return current_range;
        }

        /// <summary>
        /// this function is used to loop over all the current ranges.
        /// it handed both booster stat algo.
        /// </summary>
        /// <typeparam name="CurrentRange"></typeparam>
        /// <param name="src"></param>
        /// <returns></returns>
        public static CurrentRange NextCurrentRange<CurrentRange>(this CurrentRange src) where
            CurrentRange : struct
        {
            // The type parameter named CurrentRange hides the enum of that name, so this steps any
            // enum struct by its position in Enum.GetValues, which lists values sorted by
            // underlying value.
            CurrentRange[] Arr = (CurrentRange[])Enum.GetValues(src.GetType());
            int j = Array.IndexOf<CurrentRange>(Arr, src);
            // From position 2 the step goes straight to position 4 and skips position 3; every
            // other position moves up by one.
            if (j == 2) // Leapt over the booster element
                j += 2;
            else
                j++;
            // Stepping past the end stays on the last value, so repeated calls on the last value
            // keep returning it.
            if (j >= Arr.Length)
                j = Arr.Length - 1;
            return Arr[j];
        }

        public static CurrentRange PreviousCurrentRange<CurrentRange>(this CurrentRange src) where
            CurrentRange : struct
        {
            CurrentRange[] Arr = (CurrentRange[])Enum.GetValues(src.GetType());
            int j = (Array.IndexOf<CurrentRange>(Arr, src) - 1) % Arr.Length;
            // Steps back one position, except that results of 0 or below and 2 become position 1.
            // From positions 0 and 1 the result is 1, from position 3 it jumps to 1, and from
            // position 5 it goes to 4.
            if (j <= 0)
                j = 0 + 1;
            else if (j == 2) // Leapt over the booster element
                j = 0 + 1;
            return Arr[j];
        }

        public static Boolean CurrentRangeMatch(CurrentRange currentRange1,CurrentRange currentRange2)
        {
            CurrentRange[] Enums = (CurrentRange[])Enum.GetValues(currentRange1.GetType());
            // Both positions are shifted down by one, so a position of 1 here is index 2 of the
            // enum array and 2 is index 3.
            int position_1 = (Array.IndexOf(Enums, currentRange1) - 1) % Enums.Length;
            int position_2 = (Array.IndexOf(Enums, currentRange2) - 1) % Enums.Length;
            // Indexes 2 and 3 count as a match only when the first argument is at index 2.
            // Swapping the arguments falls back to plain equality, so the test is one-sided.
            if(position_1 == 1)
            {
                return ((position_2 == 1) || (position_2 == 2));
            }
            else
            {
                return (currentRange1 == currentRange2);
            }
        }

        /// <summary>
        /// this functions converts the CurrentRange into List without the AutoBooster element.
        /// </summary>
        /// <param name="minCurrentRange"></param>
        /// <param name="maxCurrentRange"></param>
        /// <returns></returns>
        public static List<Enum> CurrentRangeList(CurrentRange minCurrentRange, CurrentRange maxCurrentRange)
        {
            // The list starts at the maximum and walks with NextCurrentRange, adding each step up
            // to and including the first value that matches the minimum. It relies on the minimum
            // lying at or after the maximum in value order, because stepping never moves backward.
            // With the maximum at index 0 and the minimum at index 4, the list holds indexes 0, 1,
            // 2 and 4, because the step from 2 skips 3.
            List<Enum> currentRangeList = new List<Enum> { maxCurrentRange };
            CurrentRange currentRange = maxCurrentRange;
            while (!CurrentRangeMatch(currentRange, minCurrentRange))
            {
                currentRange = currentRange.NextCurrentRange();
                currentRangeList.Add(currentRange);
            }
            return currentRangeList;
        }

        /// <summary>
        /// Returns the corresponding <see cref="CurrentRangePrefix"/> for a given <see cref="CurrentRange"/>.
        /// Booster ranges (<see cref="CurrentRange.CR_B_100A"/> and <see cref="CurrentRange.CR_B_10A"/>)
        /// and all values outside the Milli/Micro/Nano/Pico/Femto ranges return <see cref="CurrentRangePrefix.None"/>.
        /// </summary>
        public static CurrentRangePrefix GetCurrentRangePrefix(this CurrentRange input)
        {
            switch (input)
            {
                // Booster ranges and unknown values → None
                case CurrentRange.CR_B_100A:
                case CurrentRange.CR_B_10A:
                // The direct 10 A and 1 A ranges also get no prefix, so ConvertValue and
                // ConvertToStandardValue leave their values unchanged.
                case CurrentRange.CR_D_10A:
                case CurrentRange.CR_D_1A:
                    return CurrentRangePrefix.None;

                case CurrentRange.CR_D_100mA:
                case CurrentRange.CR_D_10mA:
                case CurrentRange.CR_D_1mA:
                    return CurrentRangePrefix.Milli;

                case CurrentRange.CR_D_100uA:
                case CurrentRange.CR_D_10uA:
                case CurrentRange.CR_D_1uA:
                    return CurrentRangePrefix.Micro;

                case CurrentRange.CR_D_100nA:
                case CurrentRange.CR_D_10nA:
                case CurrentRange.CR_D_1nA:
                    return CurrentRangePrefix.Nano;

                case CurrentRange.CR_D_100pA:
                case CurrentRange.CR_D_10pA:
                case CurrentRange.CR_D_1pA:
                    return CurrentRangePrefix.Pico;                

                case CurrentRange.CR_D_100fA:
                    return CurrentRangePrefix.Femto;

                default:
                    return CurrentRangePrefix.None;
            }
        }
        /// <summary>
        /// Converts the value in the given prefix to its standard (unscaled) value.
        /// Returns the original value unchanged when prefix is <see cref="CurrentRangePrefix.None"/>.
        /// </summary>
        public static float ConvertToStandardValue(this float value, CurrentRangePrefix prefix)
        {
            // Multiplies by the prefix factor, so 0.002 with Milli gives 2 and 5e-9 with Nano
            // gives 5. For the same prefix it undoes ConvertValue, up to float rounding.
            return prefix switch
            {
                CurrentRangePrefix.None => value,
                CurrentRangePrefix.Milli => value * 1e3f,
                CurrentRangePrefix.Micro => value * 1e6f,
                CurrentRangePrefix.Nano => value * 1e9f,
                CurrentRangePrefix.Pico => value * 1e12f,
                CurrentRangePrefix.Femto => value * 1e15f,
                _ => value
            };
        }
        /// <summary>
        /// Converts the given value to the specified prefix.
        /// Returns the original value unchanged when prefix is <see cref="CurrentRangePrefix.None"/>.
        /// </summary>
        public static float ConvertValue(this float value, CurrentRangePrefix prefix)
        {
            // Divides by the prefix factor, so 2 with Milli gives 0.002 and 100 with Femto gives
            // 1e-13.
            return prefix switch
            {
                CurrentRangePrefix.None => value,
                CurrentRangePrefix.Milli => value / 1e3f,
                CurrentRangePrefix.Micro => value / 1e6f,
                CurrentRangePrefix.Nano => value / 1e9f,
                CurrentRangePrefix.Pico => value / 1e12f,
                CurrentRangePrefix.Femto => value / 1e15f,
                _ => value
            };
        }
        /// <summary>
        /// Return upper bound value for the given <see cref="CurrentRange"/>.
        /// </summary>
        public static float GetUpperBoundForCurrent(this CurrentRange currentRange)
        {
            // Ranges are grouped by their leading digit: every 100-unit range gets 400 and every
            // 10-unit range gets 40. Ranges named with 1, such as CR_D_1mA or CR_D_1A, fall to the
            // default of 4.
            return currentRange switch
            {
                //100 A booster range and 100 mA/uA/nA/pA/fA ranges have an upper bound of 400
                CurrentRange.CR_B_100A  or
                CurrentRange.CR_D_100mA or  CurrentRange.CR_D_100uA or
                CurrentRange.CR_D_100nA or  CurrentRange.CR_D_100pA or
                CurrentRange.CR_D_100fA     => 400.0f,
                // 10 A booster range and 10 A/mA/uA/nA/pA ranges have an upper bound of 40
                CurrentRange.CR_B_10A  or  CurrentRange.CR_D_10A  or
                CurrentRange.CR_D_10mA or  CurrentRange.CR_D_10uA or
                CurrentRange.CR_D_10nA or  CurrentRange.CR_D_10pA => 40.0f,
                // all other ranges have an upper bound of 4
                _ => 4.0f
            };
        }
        /// <summary>
        /// Return lower bound value for the given <see cref="CurrentRange"/>.
        /// </summary>
        public static float GetLowerBoundForCurrent(this CurrentRange currentRange)
        {
            // Mirrors GetUpperBoundForCurrent with the sign flipped, so the groups in both
            // switches must stay identical for each range to keep a symmetric window; for example,
            // CR_D_10uA spans -40 to 40.
            return currentRange switch
            {
                //100 A booster range and 100 mA/uA/nA/pA/fA ranges have a lower bound of -400
                CurrentRange.CR_B_100A or //Booster
                CurrentRange.CR_D_100mA or CurrentRange.CR_D_100uA or
                CurrentRange.CR_D_100nA or CurrentRange.CR_D_100pA or
                CurrentRange.CR_D_100fA => -400.0f,
                // 10 A booster range and 10 A/mA/uA/nA/pA ranges have a lower bound of -40
                CurrentRange.CR_B_10A  or  CurrentRange.CR_D_10A  or
                CurrentRange.CR_D_10mA or  CurrentRange.CR_D_10uA or
                CurrentRange.CR_D_10nA or  CurrentRange.CR_D_10pA => -40.0f,
                // all other ranges have a lower bound of -4
                _ => -4.0f,
            };
        }
    }
}
