/*
 * Turns numbers into the short texts the graphs show. A time in seconds reads as a clock,
 * hh:mm:ss, the unit the time axes are labelled with; hours go past 24 rather than into days, a
 * fraction of a second follows the seconds (up to milliseconds, "00:00:01.25"), and a negative
 * time keeps its sign in front.
 */
using System.Globalization;

namespace Entities.UtilityClasses
{
    public static class FormattingUtils
    {
        public static string FormatSeconds(float seconds)
        {
            if (float.IsNaN(seconds) || float.IsInfinity(seconds))
            {
                return seconds.ToString(CultureInfo.CurrentCulture);
            }

            string sign = seconds < 0 ? "-" : "";
            // Rounded to whole milliseconds first, so 59.9996 s reads 00:01:00, not 00:00:60.
            long milliseconds = (long)Math.Round(Math.Abs((double)seconds) * 1000);
            long hours = milliseconds / 3_600_000;
            long minutes = milliseconds / 60_000 % 60;
            long secs = milliseconds / 1000 % 60;
            long fraction = milliseconds % 1000;
            string clock = $"{sign}{hours:00}:{minutes:00}:{secs:00}";
            if (fraction == 0)
            {
                return clock;
            }
            return clock + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + fraction.ToString("000").TrimEnd('0');
        }
    }
}
