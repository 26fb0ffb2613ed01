/*
 * Fixed numeric limits used across the code: integer bounds, duration, potential, current,
 * frequency, amplitude and potential-step ranges, with separate bounds for direct control, plus a
 * text of 32 step values.
 */
namespace Entities
{
    /// <summary>
    /// The values are const, so assemblies that reference them copy the numbers at build time and
    /// must be rebuilt after a change.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Equals int.MaxValue, 2147483647.
        /// </summary>
        public const int MAX_VALUE_INT32 = 0x7fffffff;

        public const int MIN_VALUE_UINT16 = 0;
        /// <summary>
        /// 65535, the largest unsigned 16-bit value.
        /// </summary>
        public const int MAX_VALUE_UINT16 = 0xffff;

        public const int MIN_DELTA_E_DELTA_T_F = -1;

        public const int MIN_DELTA_I_DELTA_T_F = -1;

        public const float MAX_DURATION = 9936000;
        /// <summary>
        /// Direct-control limits are wider than the general ones: potential ±101 against about
        /// ±20.92, current ±1000 against ±500, and frequency down to 0 against 0.01.
        /// </summary>
        public const float MIN_POTENTIAL_DIRECT_CONTROL = -101;
        public const float MAX_POTENTIAL_DIRECT_CONTROL = 101;
        public const float MIN_POTENTIAL = -20.92267F;   //The limits are +/- 65535*20.48/32000 (see firmware)
        public const float MAX_POTENTIAL = 20.92267F;
        public const float MIN_POTENTIAL_BIPOTENTIOSTAT = -2.048F;   //The limits are +/- 65535*2.048/64000 (see firmware)
        public const float MAX_POTENTIAL_BIPOTENTIOSTAT = 2.048F;
        public const float MIN_CURRENT_DIRECT_CONTROL = -1000;
        public const float MAX_CURRENT_DIRECT_CONTROL = 1000;
        public const float MIN_CURRENT = -500;       //The limits are +/- 65535*500/65536 (to be confirmed with firmware)
        public const float MAX_CURRENT = 500;
        public const float MIN_FREQUENCY_DIRECT_CONTROL = 0;
        public const float MAX_FREQUENCY_DIRECT_CONTROL = 8000000;
        public const float MIN_FREQUENCY = 0.01F;
        public const float MAX_FREQUENCY = 8000000;

        /// <summary>
        /// Direct control allows potential amplitudes from 0.00001 to 3.0001, general use from
        /// 0.000015 to 2.001; current amplitude has general bounds only.
        /// </summary>
        public const float MIN_POTENTIAL_AMPLITUDE_DIRECT_CONTROL = 0.00001F;
        public const float MAX_POTENTIAL_AMPLITUDE_DIRECT_CONTROL = 3.0001F;
        public const float MIN_POTENTIAL_AMPLITUDE = 0.000015F;
        public const float MAX_POTENTIAL_AMPLITUDE = 2.001F;
        public const float MIN_CURRENT_AMPLITUDE = 0.0001F;
        public const float MAX_CURRENT_AMPLITUDE = 2.001F;

        public const float MIN_E_STEP = 0.0000078125F;
	    public const float MAX_E_STEP = 1.0F;
        /// <summary>
        /// Thirty-two values from 0.015625 to 0.5000 in equal steps of 0.015625 (1/64), joined by
        /// CR LF with no trailing break, so splitting on "\r\n" gives 32 entries. The values
        /// 0.1250, 0.2500, 0.3750 and 0.5000 are written with four decimals.
        /// </summary>
        public const string PROFILE = "0.015625" + "\r\n" + "0.03125" +
                                      "\r\n" + "0.046875" + "\r\n" + "0.0625" +
                                      "\r\n" + "0.078125" + "\r\n" + "0.09375" +
                                      "\r\n" + "0.109375" + "\r\n" + "0.1250" +
                                      "\r\n" + "0.140625" + "\r\n" + "0.15625" +
                                      "\r\n" + "0.171875" + "\r\n" + "0.1875" +
                                      "\r\n" + "0.203125" + "\r\n" + "0.21875" +
                                      "\r\n" + "0.234375" + "\r\n" + "0.2500" +
                                      "\r\n" + "0.265625" + "\r\n" + "0.28125" +
                                      "\r\n" + "0.296875" + "\r\n" + "0.3125" +
                                      "\r\n" + "0.328125" + "\r\n" + "0.34375" +
                                      "\r\n" + "0.359375" + "\r\n" + "0.3750" +
                                      "\r\n" + "0.390625" + "\r\n" + "0.40625" +
                                      "\r\n" + "0.421875" + "\r\n" + "0.4375" +
                                      "\r\n" + "0.453125" + "\r\n" + "0.46875" +
                                      "\r\n" + "0.484375" + "\r\n" + "0.5000";

    }
}
