/*
 * Turns cumulative charge series into cycle capacities starting at zero, dividing by 3600.
 */
namespace Entities.MeasurementData.DataContainerObjects.DataTransformations
{
    internal static class CapacityTransformations
    {
        /// <summary>
        /// Calculates the specific cycle capacity from the given specific raw data.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<double> CalculateCapacityChargeTask(List<double> data)
        {
            // Min throws on an empty list; e.g. [7200, 10800] gives [0, 1].
            double minValue = data.Min();
            return data.Select(x => (x - minValue) / 3600d).ToList();
        }

        /// <summary>
        /// Calculates the specific cycle capacity from the given specific raw data
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<double> CalculateCapacityDischargeTask(List<double> data)
        {
            // Values are taken relative to the maximum and negated so a falling series grows from
            // zero, e.g. [10800, 7200] gives [0, 1].
            double maxValue = data.Max();
            return data.Select(x => (x - maxValue) / 3600d * -1).ToList();
        }
    }
}
