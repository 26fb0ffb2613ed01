/*
 * Element-wise energy figures built on a private DivideBy helper. Capacities divide raw values by
 * 3600, and specific variants divide the result further. Efficiencies compare two series pairwise
 * as absolute percentages. dQ/dE forms a difference quotient between neighbouring samples. Every
 * method returns a new list and leaves its inputs untouched.
 */
namespace Entities.MeasurementData.DataContainerObjects.DataTransformations
{
    internal static class EnergyDataTransformations
    {
        #region Public functions
        public static List<double> CalculateChargeCapacity(List<double> qcs)
        {
            return DivideBy(qcs, 3600);
        }

        public static List<double> CalculateDischargeCapacity(List<double> qds)
        {
            return DivideBy(qds, 3600);
        }
        /// <summary>
        /// Divides the charge capacity by the weight in kg and returns the specific charge capacity in Ah/kg.
        /// </summary>
        /// <param name="qcs"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        public static List<double> CalculateChargeCapacityPerWeight(List<double> qcs, double weight)
        {
            // A weight of 0 yields infinities, or NaN where the value is also 0, since nothing is
            // checked.
            return DivideBy(DivideBy(qcs, 3600), weight);
        }

        /// <summary>
        /// Divides the discharge capacity by the weight in kg and returns the specific discharge capacity in Ah/kg.
        /// </summary>
        /// <param name="qds"></param>
        /// <param name="weight"></param>
        /// <returns></returns>
        public static List<double> CalculateDischargeCapacityPerWeight(List<double> qds, double weight)
        {
            return DivideBy(DivideBy(qds, 3600), weight);
        }

        public static List<double> CalculateChargeCapacityPerVolume(List<double> qcs, double weight, double volume)
        {
            // Divides by 3600, then by weight, then by volume, e.g. 7200 with weight 2 and volume
            // 0.5 gives 2.
            return DivideBy(DivideBy(DivideBy(qcs, 3600), weight), volume);
        }

        public static List<double> CalculateDischargeCapacityPerVolume(List<double> qds, double weight, double volume)
        {
            return DivideBy(DivideBy(DivideBy(qds, 3600), weight), volume);
        }

        public static List<double> CalculateEnergyEfficiency(List<double> uds, List<double> ucs)
        {
            var result = new List<double>();
            // Zip pairs by index and stops at the shorter list; e.g. 3.6 over 4 gives 90, and a
            // zero divisor leaves an infinity in the result.
            foreach (var ud_uc in uds.Zip(ucs))
            {
                result.Add(Math.Abs(ud_uc.First / ud_uc.Second * 100));
            }
            return result;
        }

        /// <summary>
        /// Calculates the charge efficiency. The charge efficiency is calculated by dividing the absolute value of the discharge capacity to the absolute value of the charge capacity.
        /// </summary>
        /// <param name="qds"></param>
        /// <param name="qcs"></param>
        /// <returns></returns>
        public static List<double> CalculateChargeEfficiency(List<double> qds, List<double> qcs)
        {
            var result = new List<double>();
            // Abs drops the sign, so a discharge of −0.9 against a charge of 1.0 gives 90.
            foreach (var qd_qc in qds.Zip(qcs))
            {
                result.Add(Math.Abs(qd_qc.First / qd_qc.Second * 100));
            }
            return result;
        }

        /// <summary>
        /// <para>This function is based from OriginC.</para>
        /// </summary>
        /// <param name="es"></param>
        /// <param name="qs"></param>
        /// <returns></returns>
        public static List<double> CalculateDeltaQDeltaE(List<double> es, List<double> qs)
        {
            // The leading 0 keeps each result index aligned with the input sample it ends at; with
            // empty inputs the result is still [0].
            List<double> result = new()
            {
                0
            };
            var size = Math.Min(es.Count, qs.Count);
            for (int i = 1; i < size; i++)
            {
                // Only the charge step is made absolute, so the sign follows the potential step,
                // e.g. q 0→7200 with E 3.0→3.5 gives 4, and E falling gives −4.
                double element = (Math.Abs(qs[i] - qs[i - 1]) / (es[i] - es[i - 1])) / 3600;
                // Equal successive potentials with a changed charge divide to infinity, which is
                // replaced by 0.
                if (double.IsInfinity(element))
                    element = 0;
                result.Add(element);
            }
            return result;
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Builds a new list, so the input is never modified.
        /// </summary>
        private static List<double> DivideBy(List<double> input, double value)
        {
            List<double> result = [];
            foreach (double item in input)
            {
                result.Add(item / value);
            }
            return result;
        }

        #endregion
    }
}
