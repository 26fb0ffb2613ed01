/*
 * Element-wise helpers that return new lists for negation, base-10 logarithm and offsets relative
 * to the first value.
 */
namespace Entities.MeasurementData.DataContainerObjects.DataTransformations
{
    internal static class GenericTransformations
    {
        #region Fields

        /// <summary>
        /// Values at or below this threshold, including zero and negatives, map to 0 instead of a
        /// logarithm of −∞ or NaN.
        /// </summary>
        private const double _minAllowed = 1E-20;

        #endregion

        #region Methods

        /// <summary>
        /// Converts a list of doubles to a list of negative doubles.
        /// </summary>
        /// <param name="inputs"></param>
        /// <returns></returns>
        public static List<double> CalculateNegativeValue(List<double> inputs)
        {
            List<double> result = [];
            foreach (var value in inputs)
            {
                result.Add(value * -1.0);
            }
            return result;
        }

        /// <summary>
        /// Converts a list of numbers to their base-10 logarithms. All values not greater than 1E-20
        /// are set to 0.
        /// </summary>
        /// <param name="inputs"></param>
        /// <returns></returns>
        public static List<double> CalculateLogValue(List<double> inputs)
        {
            List<double> result = [];
            foreach (var value in inputs)
            {
                if (value > _minAllowed)
                {
                    // E.g. 1000 gives 3, while exactly 1E-20 is not greater than the threshold and
                    // gives 0.
                    result.Add(Math.Log(value, 10));
                }
                else
                {
                    result.Add(0);
                }
            }
            return result;
        }

        /// <summary>
        /// Subtracts the first value of a list of doubles from all other values of the said list. Used mainly for t and Ah.
        /// </summary>
        /// <param name="inputs"></param>
        /// <returns></returns>
        public static List<double> CalculateRelativeValues(List<double> inputs)
        {
            List<double> result = [];
            // The reference is the first element, not the minimum, e.g. [5, 7, 3] gives [0, 2,
            // −2]; an empty list gives an empty result.
            double firstValue = inputs.FirstOrDefault();
            foreach (var value in inputs)
            {
                result.Add(value - firstValue);
            }
            return result;
        }

        #endregion
    }
}
