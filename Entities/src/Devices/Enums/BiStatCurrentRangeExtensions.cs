/*
 * Encodes CurrentRangeBiStat values as device byte codes, steps through them in enum value order
 * and lists every range from a maximum down to a minimum. The list builder calls the forward step
 * repeatedly until it lands on the minimum.
 */
namespace Entities.Devices.Enums
{
    public static class BiStatCurrentRangeExtensions
    {
        /// <summary>
        /// This function converts the BiStatCurrentRange into byte representation.
        /// </summary>
        /// <param name="currentRangeBiStatType"></param>
        /// <returns></returns>
        public static byte CurrentRangeBiStatToByte(this CurrentRangeBiStat currentRangeBiStatType)
        {
            // Codes run from 0 for CRB_10mA up to 10 for CRB_1pA, one per decade. Unlisted values
            // fall back to 1, the CRB_1mA code.
            byte current_range = currentRangeBiStatType switch
            {
                CurrentRangeBiStat.CRB_10mA  => 0,
                CurrentRangeBiStat.CRB_1mA   => 1,
                CurrentRangeBiStat.CRB_100uA => 2,
                CurrentRangeBiStat.CRB_10uA  => 3,
                CurrentRangeBiStat.CRB_1uA   => 4,
                CurrentRangeBiStat.CRB_100nA => 5,
                CurrentRangeBiStat.CRB_10nA  => 6,
                CurrentRangeBiStat.CRB_1nA   => 7,
                CurrentRangeBiStat.CRB_100pA => 8,
                CurrentRangeBiStat.CRB_10pA  => 9,
                CurrentRangeBiStat.CRB_1pA   => 10,
                _                            => 1
            };
            return current_range;
        }

        /// <summary>
        /// this function is used to loop over all the current ranges.
        /// </summary>
        /// <typeparam name="CurrentRangeBiStat"></typeparam>
        /// <param name="src"></param>
        /// <returns></returns>
        public static CurrentRangeBiStat NextBiStatCurrentRange<CurrentRangeBiStat>(this CurrentRangeBiStat src) where
            CurrentRangeBiStat : struct
        {
            CurrentRangeBiStat[] Arr = (CurrentRangeBiStat[])Enum.GetValues(src.GetType());
            // Moves one position up in the Enum.GetValues order and stays on the last value when
            // already there.
            int j = Array.IndexOf<CurrentRangeBiStat>(Arr, src) + 1;
            return ((j == Arr.Length) ? Arr[j - 1] : Arr[j]);
        }

        public static CurrentRangeBiStat PrevBiStatCurrentRange<CurrentRangeBiStat>(this CurrentRangeBiStat src) where
            CurrentRangeBiStat : struct
        {
            CurrentRangeBiStat[] Arr = (CurrentRangeBiStat[])Enum.GetValues(src.GetType());
            int j = (Array.IndexOf<CurrentRangeBiStat>(Arr, src) - 1) % Arr.Length;
            // Moves one position down in the Enum.GetValues order and stays on the first value when
            // already there.
            if (j < 0)
                j = 0;
            return Arr[j];
        }

        /// <summary>
        /// Converts the CurrentRangeBiStat into List without the AutoBooster element.
        /// </summary>
        /// <param name="minCurrentRange"></param>
        /// <param name="maxCurrentRange"></param>
        public static List<Enum> BiStatCurrentRangeList(CurrentRangeBiStat minCurrentRange, CurrentRangeBiStat maxCurrentRange)
        {
            List<Enum> currentRangeList = new List<Enum> { maxCurrentRange };
            CurrentRangeBiStat currentRange = maxCurrentRange;
            // Loops until the exact minimum is reached, so the minimum must lie at or after the
            // maximum in value order. A maximum at position 1 and a minimum at position 3 give
            // positions 1, 2 and 3.
            while (currentRange != minCurrentRange)
            {
                currentRange = currentRange.NextBiStatCurrentRange();
                currentRangeList.Add(currentRange);
            }
            return currentRangeList;
        }
    }
}
