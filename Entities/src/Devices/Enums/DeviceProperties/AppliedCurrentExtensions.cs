/*
 * Compares current values within a fixed tolerance and turns AppliedCurrent members into numbers
 * and text. Each member maps to a value a little larger in magnitude than the amount its name
 * spells out, and unknown members map to 0.
 */
namespace Entities.Devices.Enums.DeviceProperties
{

    /// <summary>
    /// Provides utility methods for working with AppliedCurrent.
    /// Includes numeric value extraction, formatting, and comparing equality avoiding rounding errors.
    /// </summary>
    public static class AppliedCurrentExtensions
    {
        /// <summary>
        /// This 1e-6 tolerance is used by both comparisons. Because the field is private, only this
        /// class can change it.
        /// </summary>
        private static double CurrentEpsilon = 0.000001;
        public static bool CurrentEqual(double value1, double value2)
        {
            // The comparison is strict: 1.0 and 1.0000005 count as equal, but 1.0 and 1.000002 do
            // not.
            return Math.Abs(value1 - value2) < CurrentEpsilon;
        }

        public static bool CurrentEqualAbsolute(double value1, double value2)
        {
            // Ignores sign, so 0.5 and -0.5 count as equal.
            return CurrentEqual(Math.Abs(value1), Math.Abs(value2));
        }
        /// <summary>
        /// Converts the <see cref="AppliedCurrent"/> enum value to its equivalent
        /// floating-point approximation.
        /// </summary>
        /// <param name="appliedCurrent">The applied current value provided by the device.</param>
        /// <returns>
        /// The numeric value represented by the enum, expressed as a double
        /// </returns>
        public static double GetFloatValue(this AppliedCurrent appliedCurrent)
        {
            // The margin added to the named amount varies by member. AC_POS_0_005A gives 0.0051
            // (0.0001 more), AC_POS_0_1A gives 0.11 (0.01 more) and AC_POS_500A gives 500.01, and
            // the negative members mirror the positive ones. Unlisted members give 0.0.
            return appliedCurrent switch
            {
                AppliedCurrent.AC_NEG_0_005A  => -0.0051,
                AppliedCurrent.AC_NEG_0_050A  => -0.051,
                AppliedCurrent.AC_NEG_0_03A   => -0.031,
                AppliedCurrent.AC_NEG_0_035A  => -0.0351,
                AppliedCurrent.AC_NEG_0_1A    => -0.11,
                AppliedCurrent.AC_NEG_0_2A    => -0.21,
                AppliedCurrent.AC_NEG_0_250A  => -0.251,
                AppliedCurrent.AC_NEG_0_3A    => -0.31,
                AppliedCurrent.AC_NEG_0_35A   => -0.351,
                AppliedCurrent.AC_NEG_0_5A    => -0.51,
                AppliedCurrent.AC_NEG_0_6A    => -0.61,
                AppliedCurrent.AC_NEG_1A      => -1.01,
                AppliedCurrent.AC_NEG_1_4A    => -1.41,
                AppliedCurrent.AC_NEG_2_5A    => -2.51,
                AppliedCurrent.AC_NEG_3A      => -3.01,
                AppliedCurrent.AC_NEG_5A      => -5.01,
                AppliedCurrent.AC_NEG_10A     => -10.01,
                AppliedCurrent.AC_NEG_20A     => -20.01,
                AppliedCurrent.AC_NEG_40A     => -40.01,
                AppliedCurrent.AC_NEG_80A     => -80.01,
                AppliedCurrent.AC_NEG_100A    => -100.01,
                AppliedCurrent.AC_NEG_128A    => -128.01,
                AppliedCurrent.AC_NEG_500A    => -500.01,
                AppliedCurrent.AC_POS_0_005A  => 0.0051,
                AppliedCurrent.AC_POS_0_050A  => 0.051,
                AppliedCurrent.AC_POS_0_03A   => 0.031,
                AppliedCurrent.AC_POS_0_035A  => 0.0351,
                AppliedCurrent.AC_POS_0_1A    => 0.11,
                AppliedCurrent.AC_POS_0_2A    => 0.21,
                AppliedCurrent.AC_POS_0_250A  => 0.251,
                AppliedCurrent.AC_POS_0_3A    => 0.31,
                AppliedCurrent.AC_POS_0_35A   => 0.351,
                AppliedCurrent.AC_POS_0_5A    => 0.51,
                AppliedCurrent.AC_POS_0_6A    => 0.61,
                AppliedCurrent.AC_POS_1A      => 1.01,
                AppliedCurrent.AC_POS_1_4A    => 1.41,
                AppliedCurrent.AC_POS_2_5A    => 2.51,
                AppliedCurrent.AC_POS_3A      => 3.01,
                AppliedCurrent.AC_POS_5A      => 5.01,
                AppliedCurrent.AC_POS_10A     => 10.01,
                AppliedCurrent.AC_POS_20A     => 20.01,
                AppliedCurrent.AC_POS_40A     => 40.01,
                AppliedCurrent.AC_POS_80A     => 80.01,
                AppliedCurrent.AC_POS_100A    => 100.01,
                AppliedCurrent.AC_POS_128A    => 128.01,
                AppliedCurrent.AC_POS_500A    => 500.01,
                _ => 0.0,
            }; 
        }
        /// <summary>
        /// Returns a string representation of the current floating point value,
        /// suffixed with "A" for amperes.
        /// </summary>
        /// <param name="appliedCurrent">The applied current value provided by the device.</param>
        /// <returns></returns>
        public static string GetFloatValueStr(this AppliedCurrent appliedCurrent)
        {
            // Uses the current culture's number format, as in 1.01A, so the decimal separator can
            // differ between systems.
            return GetFloatValue(appliedCurrent).ToString() + "A";
        }
    }

}
