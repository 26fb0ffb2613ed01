/*
 * Turns paired real and imaginary impedance readings (z1, z2) into derived series: magnitude,
 * phase in degrees, capacitance, admittance parts, permittivity parts, Cole values and loss
 * tangent. Some of these also use the frequencies and a reference capacity. Every public method
 * walks its inputs pairwise with Zip and returns a new list, so the output is as long as the
 * shortest input. The permittivity and Cole methods first build an admittance list and then scale
 * it by 2πf. The loss tangent divides the two permittivity lists. No method keeps state.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entities.MeasurementData.DataContainerObjects.DataTransformations
{
    internal static class ImpedanceDataTransformations
    {
        /// <summary>
        /// Magnitude √(z1² + z2²) per pair; for z1 = 3, z2 = -4 this gives 5.
        /// </summary>
        public static List<double> CalculateAbsoluteImpedance(List<double> z1s, List<double> z2s)
        {
            var results = new List<double>();

            foreach (var (z1, z2) in z1s.Zip(z2s))
            {
                results.Add(Math.Sqrt(Math.Pow(z1, 2) + Math.Pow(z2, 2)));
            }

            return results;
        }

        /// <summary>
        /// Hands each pair to the scalar overload below, so every result lies from -180 to +180
        /// degrees.
        /// </summary>
        public static List<double> CalculatePhase(List<double> z1s, List<double> z2s)
        {
            List<double> results = new List<double>();

            foreach (var (z1, z2) in z1s.Zip(z2s))
            {
                results.Add(CalculatePhase(z1, z2));
            }

            return results;
        }

        /// <summary>
        /// Calculates the phase for a assumed complex number [z1,z2] in ° from -180 to +180
        /// </summary>
        /// <param name="z1"></param>
        /// <param name="z2"></param>
        /// <returns>phase in °</returns>
        private static double CalculatePhase(double z1, double z2)
        {
            // phase holds the first-quadrant angle atan(|z2/z1|), and the sign tests below move it
            // into the right quadrant; phaseSpecial is what is returned, and later blocks
            // overwrite earlier ones, so their order decides the result.
            double phase = 0.0;          // for atan
            double phaseSpecial = 0.0;   // special cases

            // ------------------------------------------------------------
            // Special cases
            // ------------------------------------------------------------
            if (z1 != 0)
            {
                phase = Math.Atan(Math.Abs(z2 / z1));
            }
            else
            {
                // On the imaginary axis the angle is ±π/2, signed by z2; for z1 = 0, z2 = -5 no
                // later block applies, so -90° is returned. With z2 also zero this is 0/0, which
                // the last check replaces.
                phaseSpecial = Math.PI / 2 * z2 / Math.Abs(z2);
            }

            // The π set here stands only when z1 is zero too, because the z1 < 0 block overwrites
            // it; z1 = -3, z2 = 0 gives phase 0, then 0 - π, so -180° is returned.
            if (z2 == 0)
            {
                if (z1 > 0)
                {
                    phaseSpecial = 0;
                }
                else
                {
                    phaseSpecial = Math.PI;
                }
            }

            if (z1 > 0)
            {
                if (z2 > 0)
                    phaseSpecial = phase;
                else
                    phaseSpecial = -phase;
            }

            // For z1 = -1, z2 = 1, phase is π/4 and the result is π - π/4, i.e. 135°.
            if (z1 < 0)
            {
                if (z2 > 0)
                    phaseSpecial = Math.PI - phase;
                else
                    phaseSpecial = phase - Math.PI;
            }

            // The origin is forced to 0 after the NaN and π set above.
            if (z1 == 0 && z2 == 0)
                phaseSpecial = 0.0;

            // Convert to degrees
            return phaseSpecial * 180 / Math.PI;
        }


        /// <summary>
        /// C = -1/(2πf·z2); for f = 1000 Hz and z2 = -159.15 Ω this is about 1e-6 F. A zero z2 or
        /// frequency gives an infinite or NaN entry, not an exception.
        /// </summary>
        public static List<double> CalculateCapacitance(List<double> z2s, List<double> frequencies)
        {
            List<double> results = new List<double>();

            foreach (var (z2, frequency) in z2s.Zip(frequencies))
            {
                results.Add(-1 / (2 * Math.PI * frequency * z2));
            }

            return results;
        }

        /// <summary>
        /// Real part of 1/Z, z1/|Z|²; for z1 = 3, z2 = -4 this is 3/25 = 0.12. A zero impedance
        /// yields NaN.
        /// </summary>
        public static List<double> CalculateAdmittancePrime(List<double> z1s, List<double> z2s)
        {
            List<double> results = new List<double>();

            foreach (var (z1, z2) in z1s.Zip(z2s))
            {
                results.Add(z1 / (Math.Pow(z1, 2) + Math.Pow(z2, 2)));
            }

            return results;
        }

        /// <summary>
        /// Imaginary part of 1/Z, -z2/|Z|²; the same pair gives 4/25 = 0.16.
        /// </summary>
        public static List<double> CalculateAdmittanceDoublePrime(List<double> z1s, List<double> z2s)
        {
            List<double> results = new List<double>();

            foreach (var (z1, z2) in z1s.Zip(z2s))
            {
                results.Add(-z2 / (Math.Pow(z1, 2) + Math.Pow(z2, 2)));
            }

            return results;
        }

        /// <summary>
        /// Divides |Y''| by 2πf times the reference capacity, so entries are never negative.
        /// </summary>
        public static List<double> CalculatePermittivityPrime(List<double> z1s, List<double> z2s, List<double> frequencies, double referenceCapacity)
        {
            var admittancesDoublePrime = CalculateAdmittanceDoublePrime(z1s, z2s);
            List<double> results = new List<double>();

            foreach (var (admittanceDoublePrime, frequency) in admittancesDoublePrime.Zip(frequencies))
            {
                results.Add(Math.Abs(admittanceDoublePrime) / (2 * Math.PI * frequency * referenceCapacity));
            }

            return results;
        }

        public static List<double> CalculatePermittivityDoublePrime(List<double> z1s, List<double> z2s, List<double> frequencies, double referenceCapacity)
        {
            var admittancesPrime = CalculateAdmittancePrime(z1s, z2s);
            List<double> results = new List<double>();
            foreach (var (admittancePrime, frequency) in admittancesPrime.Zip(frequencies))
            {
                results.Add(Math.Abs(admittancePrime) / (2 * Math.PI * frequency * referenceCapacity));
            }

            return results;
        }

        /// <summary>
        /// Keeps the sign of Y', unlike the permittivity methods, and divides only by 2πf.
        /// </summary>
        public static List<double> CalculateColePrime(List<double> z1s, List<double> z2s, List<double> frequencies)
        {
            var admittancesPrime = CalculateAdmittancePrime(z1s, z2s);
            List<double> results = new List<double>();

            foreach (var (admittancePrime, frequency) in admittancesPrime.Zip(frequencies))
            {
                results.Add(admittancePrime / (2 * Math.PI * frequency));
            }

            return results;
        }

        public static List<double> CalculateColeDoublePrime(List<double> z1s, List<double> z2s, List<double> frequencies)
        {
            var admittancesDoublePrime = CalculateAdmittanceDoublePrime(z1s, z2s);
            List<double> results = new List<double>();

            foreach (var (admittanceDoublePrime, frequency) in admittancesDoublePrime.Zip(frequencies))
            {
                results.Add(admittanceDoublePrime / (2 * Math.PI * frequency));
            }

            return results;
        }

        /// <summary>
        /// Both permittivities share the factor 2πf·referenceCapacity, so the quotient equals
        /// |Y'|/|Y''|; a zero Y'' gives Infinity or NaN.
        /// </summary>
        public static List<double> CalculateTanDelta(List<double> z1s, List<double> z2s, List<double> frequencies, double referenceCapacity)
        {
            var permittivitiesPrime = CalculatePermittivityPrime(z1s, z2s, frequencies, referenceCapacity);
            var permittivitiesDoublePrime = CalculatePermittivityDoublePrime(z1s, z2s, frequencies, referenceCapacity);
            var results = new List<double>();

            foreach (var (permittivityPrime, permittivityDoublePrime) in permittivitiesPrime.Zip(permittivitiesDoublePrime))
            {
                results.Add(permittivityDoublePrime / permittivityPrime);
            }
            return results;
        }

        /// <summary>
        /// Capacitance divided by the reference capacity, a dimensionless ratio per point.
        /// </summary>
        public static List<double> CalculateCapacitanceOverReferenceCapacity(List<double> z2s, List<double> frequencies, double referenceCapacity)
        {
            var capacitances = CalculateCapacitance(z2s, frequencies);
            var results = new List<double>();

            foreach (var capacitance in capacitances)
            {
                results.Add(capacitance / referenceCapacity);
            }

            return results;
        }
    }
}
