/*
 * Formats and converts values for the four unit prefixes the GUI offers. FormatParamPreFix
 * prepends the prefix letter to a unit text. PreFixGuiToValue scales a shown number to base units,
 * and PreFixValueToGui scales base units back for display. The two conversions are inverses for
 * the same prefix. Any other prefix leaves the text or number unchanged.
 */
namespace Entities.Enums
{
    public static class ExtensionsParamPrefix
    {
        public static string FormatParamPreFix(string value, ParamPrefix paramPrefix)
        {
            string retVal = value;
            switch (paramPrefix)
            {
                case ParamPrefix.Micro:
                    // Micro is written as a plain "u" rather than the Greek letter, so "A" becomes
                    // "uA".
                    retVal = "u" + retVal;
                    break;
                case ParamPrefix.Milli:
                    retVal = "m" + retVal;
                    break;
                case ParamPrefix.Kilo:
                    retVal = "k" + retVal;
                    break;
                case ParamPrefix.Mega:
                    retVal = "M" + retVal;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Scales a number entered with a prefix to base units: 250 with Milli gives 0.25, and 2
        /// with Mega gives 2000000.
        /// </summary>
        public static float PreFixGuiToValue(float value, ParamPrefix paramPrefix)
        {
            float retVal = value;
            switch (paramPrefix)
            {
                case ParamPrefix.Micro:
                    // Divides by 1000 twice rather than by one million; the float result can still
                    // differ slightly from the exact decimal value.
                    retVal = retVal / 1000 / 1000;
                    break;
                case ParamPrefix.Milli:
                    retVal = retVal / 1000;
                    break;
                case ParamPrefix.Kilo:
                    retVal = retVal * 1000;
                    break;
                case ParamPrefix.Mega:
                    retVal = retVal * 1000 * 1000;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Inverse of PreFixGuiToValue: 0.25 with Milli gives 250 for display. Because the
        /// arithmetic is float, a round trip may not give back the exact original number.
        /// </summary>
        public static float PreFixValueToGui(float value, ParamPrefix paramPrefix)
        {
            float retVal = value;
            switch (paramPrefix)
            {
                case ParamPrefix.Micro:
                    retVal = retVal * 1000 * 1000;
                    break;
                case ParamPrefix.Milli:
                    retVal = retVal * 1000;
                    break;
                case ParamPrefix.Kilo:
                    retVal = retVal / 1000;
                    break;
                case ParamPrefix.Mega:
                    retVal = retVal / 1000 / 1000;
                    break;
            }

            return retVal;
        }
    }
}
