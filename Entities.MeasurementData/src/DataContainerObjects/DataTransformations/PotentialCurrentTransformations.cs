/*
 * Scales current readings by electrode area and shifts potential readings by a fixed offset, each
 * returning a new list in input order.
 */
using System.Collections.Generic;

namespace Entities.MeasurementData.DataContainerObjects.DataTransformations
{
    internal static class PotentialCurrentTransformations
    {
        private const double _minAllowed = 1e-20;

        /// <summary>
        /// A zero area yields infinite or NaN entries rather than an exception.
        /// </summary>
        public static List<double> CalculateCurrentDensity(List<double> currents, double electrodeArea)
        {
            List<double> results = [];

            foreach (var current in currents)
            {
                results.Add(current / electrodeArea);
            }
            return results;
        }

        public static List<double> CalculatePotentialCorrection(List<double> potentials, double correction)
        {
            List<double> results = [];

            foreach (var potential in potentials)
            {
                results.Add(potential - correction);
            }

            return results;
        }
    }
}
